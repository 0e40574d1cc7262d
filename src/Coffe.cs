/*
 * Moves a pickup left and, on any trigger contact, speeds up the ground scroll, adds one to the
 * player's verificador and flags the coffee sound before destroying itself.
 */
using UnityEngine;

public class Coffe : MonoBehaviour
{
    public float speed = 10f;

    private Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.velocity = new Vector2(-speed, 0);
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnTriggerEnter2D(Collider2D player)
    {
        GetComponent<Renderer>().enabled = !GetComponent<Renderer>().enabled;

        groundScroll ground = GameObject.Find("ground").GetComponent<groundScroll>();

        Player nana = GameObject.Find("Player").GetComponent<Player>();

        // A positive speed doubles twice (3 becomes 12); the default -5 only doubles below, to
        // -10.
        if (ground.scrollSpeed > 0)
        {
            ground.scrollSpeed *= 2;
        }

        ground.scrollSpeed *= 2f;

        nana.verificador = nana.verificador + 1;

        nana.coffee = true;
                
        Destroy(gameObject);
    }

}
