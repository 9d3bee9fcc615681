/*
 * Pressing Space moves the player onto "LadderSpawn" when within 1.2 units of it on x and 0.5
 * units on z; height is ignored.
 */
using UnityEngine;

public class LadderSript : MonoBehaviour {
	public GameObject player;
	private GameObject spawn;

	void Update () {

		spawn = GameObject.Find("LadderSpawn");

	if (Input.GetKeyDown(KeyCode.Space)){
	if (Mathf.Abs(player.transform.position.x - spawn.transform.position.x) < 1.2f){
	if (Mathf.Abs(player.transform.position.z - spawn.transform.position.z) < .5f){
	player.transform.position = spawn.transform.position;


}
}
}

}
}
