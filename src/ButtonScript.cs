/*
 * Swaps this button for a copy of the scene's "Green Button" at the same pose when the object
 * named Player enters its trigger.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour {

	private GameObject green;

	// Update is called once per frame
	void Update () {
		green = GameObject.Find("Green Button");
	}

	void OnTriggerEnter(Collider player){
		if (player.name == "Player"){
			Instantiate(green, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
