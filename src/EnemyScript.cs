/*
 * Kills the player on contact by calling dead() on the DeathScript of the scene's "DeathFall"
 * object.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {

	private GameObject EnemyDeath;

	void Awake () {
		EnemyDeath = GameObject.Find("DeathFall");

	}

	void OnTriggerEnter(Collider player){
		if (player.name == "Player"){
			EnemyDeath.GetComponent<DeathScript>().dead();

		}
	}
}
