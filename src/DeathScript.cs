/*
 * On player contact or a call to dead(), plays the death sound, starts the "ImageHide" fade
 * animation, and reloads the current scene by name one second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class DeathScript : MonoBehaviour {

	GameObject FadeOut;
	public AudioSource deathSound;
	void OnTriggerEnter(Collider player){
	
	if (player.name == "Player"){
	
	StartCoroutine(death());
	}

}

	public void dead(){
	
	StartCoroutine(death());
}

	IEnumerator death(){


		deathSound.Play();
		FadeOut = GameObject.Find("ImageHide");
		FadeOut.GetComponent<Animator>().enabled = true;

		yield return new WaitForSeconds(1f);

		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

}
