/*
 * Loads a scene by build index, loads the build index just after the active scene, or quits the
 * application; each method takes no other action.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManagement : MonoBehaviour
{


    public void LoadLevel(int x) {
        SceneManager.LoadScene(x);
    }

    public void NextLevel() {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void Quit() {
        Application.Quit();
    }
}
