/*
 * Destroys the object named Door when an orb enters this trigger. For buttons tagged
 * InvisibleButton, it shows the sprite only while the player's wave stance is x-ray.
 */
using UnityEngine;

public class ButtonControl : MonoBehaviour
{

    GameObject door;
    GameObject player;


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Orb")
        {
            Destroy(door);
        }
    }

    void Start()
    {
        // Both objects are looked up once by name.
        door = GameObject.Find("Door");
        player = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (player.GetComponent<PlayerMove>().waveStance == "x-ray" && this.gameObject.tag == "InvisibleButton")
        {
            this.GetComponent<SpriteRenderer>().color = Color.white;
        } else if (player.GetComponent<PlayerMove>().waveStance != "x-ray" && this.gameObject.tag == "InvisibleButton")
        {
            this.GetComponent<SpriteRenderer>().color = Color.clear;
        }
    }
}
