/*
 * End-of-level screen actions: quit, load the next scene by build index, or reload the current
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level_over : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }

    public void NextLevel()
    {
        // Uses the next build index, so the level scenes must follow one another in the build
        // order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void RestartLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
