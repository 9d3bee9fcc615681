/*
 * Leaves the current scene showing for six seconds, then loads the scene at build index 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ComicScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(loadnext());
	}
	
	IEnumerator loadnext(){
			yield return new WaitForSeconds(6f);
			SceneManager.LoadScene(2);
	}
}
