/*
 * Lets this object's Animator run for one second after the scene starts, then disables the
 * Animator and destroys the object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class FadeInScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(FadeIn());
	}

	IEnumerator FadeIn(){

	yield return new WaitForSeconds(1f);

		GetComponent<Animator>().enabled = false;
		
	Destroy(gameObject);

	}

	void dead(){
		StartCoroutine(FadeIn());
	}

}
