using UnityEngine;

/// <summary>
/// Same constant drift as Walker, but keeps the scene placement and records it in startPos.
/// </summary>
public class WalkerWin : MonoBehaviour
{
    // Velocidade do scroll
    public float scrollSpeed = -1f;

    public Vector2 startPos;

    // Start is called before the first frame update
    void Start()
    {
        startPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        float deslocamentoCenario = scrollSpeed * Time.deltaTime;

        // avança o plano 
        transform.Translate(new Vector2(deslocamentoCenario, 0));
    }
}
