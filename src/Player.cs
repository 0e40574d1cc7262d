using UnityEngine;

public class Player : MonoBehaviour
{
    // real-time configs
    public float speed = 10f; // velocidade de movimento do personagem
    public float jumpForce = 200f; // forca do pulo do personagem
    
    public AudioClip MusicClipJump;
    public AudioSource MusicSourceJump;

    public AudioClip MusicClipCollision;
    public AudioSource MusicSourceCollision;

    public bool collision;

    public AudioClip MusicClipCoffee;
    public AudioSource MusicSourceCoffee;
    
    public bool coffee;

    // external configs
    public Transform groundCheck; // objeto que fica embaixo dos pés do personagem para checar se está no chão ou não
    public LayerMask whatIsGround; // configuracao de layer física onde será considerado como chão

    // to be hydrated at game run-time
    private bool isOnFloor; // indica se o personagem está ou não em contato com o layer de chão
    private bool isJumping; // indica se o personagem está pulando ou não (apenas naquele frame de update)
    private Rigidbody2D body; // o componente de física
    private SpriteRenderer sprite; // o componente de frames

    /// <summary>
    /// Not changed by any script; the score actually used is verificador.
    /// </summary>
    public int hydrantCounter; // contador de hidrantes que o jogador passou

    /// <summary>
    /// Starts at 4, so four hydrant hits with no coffee reach zero.
    /// </summary>
    public int verificador = 4;

    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // Grounded when the line from the player to groundCheck hits a collider on the
        // whatIsGround layers.
        isOnFloor = Physics2D.Linecast(transform.position, groundCheck.position, whatIsGround);

        // Input is read in Update so presses are not missed; the force is applied in FixedUpdate.
        if (Input.GetButtonDown("Jump") && isOnFloor)
        {
            isJumping = true;
        }

        // Scene 2 loads once no points remain; the check is exact equality, so a count below zero
        // does not trigger it.
        if (verificador == 0)
        {
            GetComponent<Transform>().position = Vector3.zero;
            UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            GetComponent<Transform>().position = Vector3.zero;
        }
    }

    void FixedUpdate()
    {
        // Jump force, collision sound and coffee sound are each one-shot flags cleared after use.
        if (isJumping)
        {
            body.AddForce(new Vector2(0f, jumpForce));
            MusicSourceJump.Play();
            isJumping = false;
        }

        if (collision)
        {
            MusicSourceCollision.Play();
            collision = false;
        }

        if (coffee)
        {
            MusicSourceCoffee.Play();
            coffee = false;
        }
        

    }
}
