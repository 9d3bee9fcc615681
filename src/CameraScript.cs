/*
 * Moves the camera between a side view that trails the player and a top-down view above it,
 * toggled with the E key. Each frame it eases rotation and position toward the chosen target with
 * Lerp, so the camera settles gradually instead of snapping. PlayerMovement reads RotateX and
 * RotateY to pick its controls, and this script reads PlayerMovement.MoveRight to choose its side
 * offset.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	public bool RotateX = true;
	public bool RotateY = false;
	public bool X =  true;
	public GameObject Player;
	public float RotSpeed = 3f;
	public float CamSpeed = 0.1f;
	public float CamDifZ = 4f;

	public float CamDifY = 2f;
	public GameObject Cube;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.X)){
		print(X);
		}

		if(Input.GetKeyDown(KeyCode.E)){
		if (X == true){
		RotateY = true;
		RotateX = false;
	}
		if (X == false){
		RotateY = false;
		RotateX = true;
	}
		X = !X;
}
		if(RotateY){
		transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, new Vector3(87, 90, 0),CamSpeed);
		transform.position = Vector3.Lerp(transform.position, new Vector3(Player.transform.position.x, 15, Player.transform.position.z),CamSpeed);
		
}
	if (RotateX){
		transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, new Vector3(1.5f, 90, 0),CamSpeed);

		if (Player.GetComponent<PlayerMovement>().MoveRight == true){
		// With CamDifZ at 4, the camera sits 4 units toward negative z when MoveRight is true and
		// 4 units toward positive z otherwise.
		transform.position = Vector3.Lerp(transform.position, new Vector3(-30, Player.transform.position.y + CamDifY, Player.transform.position.z - CamDifZ),CamSpeed*.6f);
		
		}
	if (Player.GetComponent<PlayerMovement>().MoveRight == false){
		transform.position = Vector3.Lerp(transform.position, new Vector3(-30, Player.transform.position.y + CamDifY, Player.transform.position.z + CamDifZ),CamSpeed*.6f);
		
}

}

}
}
