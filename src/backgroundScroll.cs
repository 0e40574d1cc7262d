using UnityEngine;

/// <summary>
/// Offsets the background from its start position by a wrapped amount derived from total elapsed
/// time, so it loops every 15.345 units.
/// </summary>
public class backgroundScroll : MonoBehaviour
{
    // Velocidade do scroll
    public float scrollSpeed = -5f;

    Vector2 startPos;

    // Start is called before the first frame update
    void Start()
    {
        startPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Calcule o deslocamento do fundo com base na velocidade do scroll
        float offset = Mathf.Repeat(Time.time * scrollSpeed, 15.345f);

        // Defina a nova posição do fundo com base no deslocamento
        transform.position = startPos + Vector2.right * offset;
    }
}
