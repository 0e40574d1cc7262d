using UnityEngine;

/// <summary>
/// Same wrapping scroll as the background but with a 16 unit period; coffee and hydrants change
/// scrollSpeed at runtime.
/// </summary>
public class groundScroll : MonoBehaviour
{
    // Velocidade do scroll
    public float scrollSpeed = -5f;

    Vector2 startPos;
    float offset;

    // Start is called before the first frame update
    void Start()
    {
        startPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Calcule o deslocamento do fundo com base na velocidade do scroll
        float next = Mathf.Repeat(offset + Time.deltaTime * scrollSpeed, 16f);

        // Mathf.Repeat can yield NaN for extreme or invalid products, and such frames keep the
        // last position.
        if (!float.IsNaN(next))
        {
            offset = next;
            // Defina a nova posição do fundo com base no deslocamento
            transform.position = startPos + Vector2.right * offset;
        }
        
    }
}
