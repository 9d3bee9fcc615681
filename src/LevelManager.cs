/*
 * Wrappers that load a scene by name or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {

	public void LoadLevel(string level){
		SceneManager.LoadScene(level);
	}
	public void Quit(){
		Application.Quit();
	}
}
