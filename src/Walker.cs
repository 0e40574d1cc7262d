using UnityEngine;

/// <summary>
/// Moves the object left at a constant rate per second starting from the inspector position
/// startPos.
/// </summary>
public class Walker : MonoBehaviour
{
    // Velocidade do scroll
    public float scrollSpeed = -1f;

    public Vector2 startPos;

    // Start is called before the first frame update
    void Start()
    {
        // Overrides the scene placement with the configured startPos.
        transform.position = startPos;
    }

    // Update is called once per frame
    void Update()
    {
        float deslocamentoCenario = scrollSpeed * Time.deltaTime;

        // avança o plano 
        transform.Translate(new Vector2(deslocamentoCenario, 0));
    }
}
