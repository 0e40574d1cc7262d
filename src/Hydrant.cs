/*
 * Moves an obstacle left and, on any trigger contact, slows the ground scroll, takes one from the
 * player's verificador and flags the collision sound, then destroys itself.
 */
using UnityEngine;

public class Hydrant : MonoBehaviour
{
    public float speed = 10f;

    private Rigidbody2D rb;
    Vector2 screenBounds;

    backgroundScroll back;
    groundScroll ground;
    Player nana;

    float timer;
    bool doOnce = true;
    bool canCount;

    public GameObject hydrantPrefab;

    public float respawnTime = 1.0f;
    public bool touch = false;
    
    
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

        ground = GameObject.Find("ground").GetComponent<groundScroll>();

        Player nana = GameObject.Find("Player").GetComponent<Player>(); 


        // A positive speed is halved here and again below (8 becomes 2); the default -5 only
        // halves below, to -2.5.
        if (ground.scrollSpeed > 0)
        {
            ground.scrollSpeed /= 2;
        }
        

        timer = 5;
        canCount = true;
        doOnce = false;

        touch = true;
        if (touch)
        {
            ground.scrollSpeed /= 2;
            // Player loads scene 2 when verificador reaches 0, so from the default 4, four hits
            // with no coffee end the run.
            nana.verificador--;
            // Player plays the collision clip in FixedUpdate, then clears this flag.
            nana.collision = true;
        }
        
            
        Destroy(gameObject);
        
        touch = false;

    }

    void OnTriggerStay(Collider other)
    {
    }

    void OnColliderExit(Collider other)
    {
    }

}
