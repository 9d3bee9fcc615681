/*
 * On player contact, starts the "ImageHide" animation, waits one second, then loads the scene
 * whose build index follows the current one. Unlike NextLevelScript, it leaves the unlocked-level
 * count untouched.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class PortalScript : MonoBehaviour {
	public int level;
	public GameObject Hide;

	void Start () {
		level = SceneManager.GetActiveScene().buildIndex;
		Hide = GameObject.Find("ImageHide");
	}
	void OnTriggerEnter(Collider player){
		if (player.name == "Player"){
			StartCoroutine(wait());
		}
	}

	IEnumerator wait(){
	Hide.GetComponent<Animator>().enabled = true;
	yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(level+1);
}

	void Update () {
	}
}
