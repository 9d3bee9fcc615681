/*
 * On player contact, activates the assigned portal object and removes the lamp.
 */
using UnityEngine;

public class LampScript : MonoBehaviour {
public GameObject portal;
	void OnTriggerEnter(Collider player){
		if (player.name == "Player"){
			portal.SetActive(true);
			Destroy(gameObject);
		}
	}
	void Update () {
	}
}
