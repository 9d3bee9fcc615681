/*
 * Makes the camera trail the player at a fixed offset, easing toward that target each frame with
 * Vector3.Lerp and cameraSpeed as the fraction. The horizontal offset points ahead in the
 * direction given by moveRight. The vertical offset sits above the player normally and below it in
 * gravity stance.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public float cameraDifferenceY;
    public float cameraDifferenceX;
    public float cameraSpeed;
    private GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (player.GetComponent<PlayerMove>().waveStance != "gravity")
        {
            if (player.GetComponent<PlayerMove>().moveRight == true)
            {
                // Lerp clamps cameraSpeed to 0 to 1, and 0.1 closes a tenth of the remaining gap
                // each frame, so the easing depends on frame rate. The z value is held at -2.
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(player.transform.position.x + cameraDifferenceX, player.transform.position.y + cameraDifferenceY, -2), cameraSpeed);
            }if (player.GetComponent<PlayerMove>().moveRight == false)
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(player.transform.position.x - cameraDifferenceX, player.transform.position.y + cameraDifferenceY, -2), cameraSpeed);
            }
        } else
        {
            // Gravity stance mirrors the vertical offset, putting the target cameraDifferenceY
            // below the player.
            if (player.GetComponent<PlayerMove>().moveRight == true)
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(player.transform.position.x + cameraDifferenceX, player.transform.position.y - cameraDifferenceY, -2), cameraSpeed);
            }
            if (player.GetComponent<PlayerMove>().moveRight == false)
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(player.transform.position.x - cameraDifferenceX, player.transform.position.y - cameraDifferenceY, -2), cameraSpeed);
            }
        }   
    }

    
}
