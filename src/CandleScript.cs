/*
 * When the Player enters, enables the Animator on the scene's "EndPlatform", which is looked up
 * every frame, and removes this object.
 */
using UnityEngine;

public class CandleScript : MonoBehaviour {

	private GameObject platform;

	// Update is called once per frame
	void Update () {
			platform = GameObject.Find("EndPlatform");
	}
	void OnTriggerEnter(Collider player){
		if (player.name == "Player"){
			platform.GetComponent<Animator>().enabled = true;

			Destroy(gameObject);
		}
}
}
