/*
 * Drives the player's Rigidbody from keyboard input each frame, using two schemes chosen by the
 * camera mode, which is read from the CameraScript on the Player field's object. In side view, A
 * and D move along z and set MoveRight, which CameraScript uses to place itself, and W jumps when
 * vertical speed is near zero. In top-down view, W, A, S and D move along x and z, and a footstep
 * AudioSource loops while a key is held and stops looping on release. Escape loads scene 0 in
 * either mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerMovement : MonoBehaviour {
public GameObject Player;
public float MoveSpeed;
public float JumpSpeed;
public bool MoveRight = true;

public GameObject move;


	private Text healthText;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene(0);
		}

		if (Player.GetComponent<CameraScript>().RotateX == true){
		
		if (Input.GetKey(KeyCode.D)){
		// D moves toward negative z and A toward positive z; x is zeroed and y is kept so gravity
		// still acts.
		GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, -MoveSpeed);
		MoveRight = true;
	}
		
		else if (Input.GetKey(KeyCode.A)){
		GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, MoveSpeed);	
			MoveRight = false;
		}	
		else if (Input.GetKeyDown(KeyCode.W) && GetComponent<Rigidbody>().velocity.y == 0){ 
			
				GetComponent<Rigidbody>().velocity = new Vector3(0, JumpSpeed, 0);
		}
		else{
				GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, 0);
}

			if(Input.GetKeyDown(KeyCode.W)){
				if (Mathf.Abs(GetComponent<Rigidbody>().velocity.y) < 0.001f){	

				GetComponent<Rigidbody>().velocity = new Vector3(0, JumpSpeed, 0);

				}
		}

		if (Input.GetKey(KeyCode.D)){
		MoveRight = true;
	}

				if (Input.GetKey(KeyCode.A)){
		MoveRight = false;
	}


}

		if (Player.GetComponent<CameraScript>().RotateY == true){
						if (Input.GetKeyDown(KeyCode.D)){
				move.GetComponent<AudioSource>().Play();
				move.GetComponent<AudioSource>().loop = true;

}
						if (Input.GetKeyDown(KeyCode.A)){
				move.GetComponent<AudioSource>().Play();
				move.GetComponent<AudioSource>().loop = true;

}
		if (Input.GetKeyDown(KeyCode.W)){
				move.GetComponent<AudioSource>().Play();
				move.GetComponent<AudioSource>().loop = true;

}
		if (Input.GetKeyDown(KeyCode.S)){
				move.GetComponent<AudioSource>().Play();
				move.GetComponent<AudioSource>().loop = true;

}

				if (Input.GetKeyUp(KeyCode.D)){
				 
				// Clearing loop lets the current clip finish instead of cutting it off.
				move.GetComponent<AudioSource>().loop = false;

}
				if (Input.GetKeyUp(KeyCode.A)){
		
				move.GetComponent<AudioSource>().loop = false;

}
		if (Input.GetKeyUp(KeyCode.W)){
				 
				move.GetComponent<AudioSource>().loop = false;

}
		if (Input.GetKeyUp(KeyCode.S)){
				 
				move.GetComponent<AudioSource>().loop = false;

}
		if (Input.GetKey(KeyCode.D)){
		GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, -MoveSpeed);
		
	}
		else if (Input.GetKey(KeyCode.A)){
		GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, MoveSpeed);	
			
		}	
		else if (Input.GetKey(KeyCode.W)){ 
			
				
				GetComponent<Rigidbody>().velocity = new Vector3(MoveSpeed, GetComponent<Rigidbody>().velocity.y, 0);
				
		}
		else if (Input.GetKey(KeyCode.S)){ 
			
				
				GetComponent<Rigidbody>().velocity = new Vector3(-MoveSpeed, GetComponent<Rigidbody>().velocity.y, 0);
				
		}
		else{
				GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, 0);
		}

}
	}
}
