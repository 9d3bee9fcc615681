/*
 * On player contact, spawns a copy of Platform at the fixed point (-10, 7, -13), starts its
 * Animator, keeps it in plat, and removes itself.
 */
using UnityEngine;

public class RabbadonScript : MonoBehaviour {

	public GameObject Platform;
	public GameObject plat;

	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider player){
		if (player.name == "Player"){
			
			plat = Instantiate(Platform, new Vector3(-10, 7, -13), Quaternion.identity);
			plat.GetComponent<Animator>().enabled = true;

			Destroy(gameObject);
	}
	}
}
