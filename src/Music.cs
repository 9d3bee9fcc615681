/*
 * Keeps one music object alive across scene loads; any later copy finds another and destroys
 * itself.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	void Awake() {
		DontDestroyOnLoad(this);
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}
	}


}
