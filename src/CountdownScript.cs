using UnityEngine;
using UnityEngine.SceneManagement;

public class CountdownScript : MonoBehaviour
{ 

    [SerializeField]
    private float mainTimer; //Tempo que o jogador pode continuar andando
    public Player player;

    private float timer;
    private bool canCount = true;
    private bool doOnce = false;

    // Start is called before the first frame update
    void Start()
    {
        timer = mainTimer;
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down only while the timer is non-negative and counting is enabled.
        if (timer >= 0.0f && canCount) //Timer somente funciona se for maior ou igual a 0. Desse modo, o jogador pode andar enquanto anda para a esquerda
        {
            timer -= Time.deltaTime; //Timer começa a diminuir em comprimento de deltaTime
        }

        else if (timer <= 0.0f && !doOnce) //Mensagem de gameover quando o tempo acaba
        {
            // These flags stop both branches from running again after the timer expires.
            canCount = false; //Timer se torna falso para não funcionar novamente
            doOnce = true; //Certifica que timer não reinicie, como um tipo de trava
            timer = 0.0f;//Faz o timer ficar equivalente a zero de forma permanente
            // Both position resets run in this same frame, since LoadScene does not switch scenes
            // before the frame ends.
            player.GetComponent<Transform>().position = Vector3.zero;
            SceneManager.LoadScene(3); //Indo pra tela de GAME_OVER
            player.GetComponent<Transform>().position = Vector3.zero;
            //Jogo reiniciar quando atinge o timer

        }

        // Runs every frame regardless of the timer state, so once both conditions hold scene 2 is
        // requested repeatedly.
        if (player.verificador <= 2 && timer < 15)
        {
            player.GetComponent<Transform>().position = Vector3.zero;
            SceneManager.LoadScene(2);
            player.GetComponent<Transform>().position = Vector3.zero;
        }
    }

    
}
