/*
 * Public handlers that each load a scene by build index (1, 4, 0 or 5) or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(1);
    }
    public void Help()
    {
        SceneManager.LoadScene(4);
    }

    public void Exit()
    {
        print("sair");
        // Application.Quit is ignored in the editor.
        Application.Quit();
    }

    public void Inicio()
    {
        print("inicio");
        SceneManager.LoadScene(0);
    }

    public void Creditos()
    {
        SceneManager.LoadScene(5);
    }
}
