/*
 * On player contact, starts the "ImageHide" animation, waits one second, and loads the next scene
 * by build index. UnlockedLevels is static, so it survives scene loads; it increases by one when
 * the next index exceeds it, so leaving index 2 for 3 raises it from 2 to 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class NextLevelScript : MonoBehaviour {
			public static int UnlockedLevels = 2;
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

		IEnumerator wait() {
				Hide.GetComponent<Animator>().enabled = true;
				yield return new WaitForSeconds(1f);
				SceneManager.LoadScene(level + 1);
				if (level + 1 > UnlockedLevels){
		UnlockedLevels++;

}

}
	
	// Update is called once per frame
	void Update () {
		print (UnlockedLevels);
	}
}
