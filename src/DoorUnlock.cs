/*
 * When the Player enters while Condition is true and Open is false, replaces the scene object
 * "Door" with a ClosedDoor copy at the same pose and removes this trigger.
 */
using UnityEngine;

public class DoorUnlock : MonoBehaviour {
	public bool Open;

			private GameObject Door;
			public GameObject ClosedDoor;
			public bool Condition = true;
	void Update () {
			Door = GameObject.Find("Door");
	}
	void OnTriggerEnter(Collider player){
		if (player.name == "Player" && Condition == true && Open == false){
			Instantiate(ClosedDoor, Door.transform.position, Door.transform.rotation);
			Destroy(Door);
			Destroy(gameObject);
			Open = true;
		}
	}
}
