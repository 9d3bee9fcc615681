/*
 * Handles platforms tagged Falling Platform. Contact with the player switches the body to Dynamic
 * so physics takes over, and the sprite turns white during x-ray stance and returns to its
 * starting colour otherwise.
 */
using UnityEngine;

public class PlatformControl : MonoBehaviour
{
    public GameObject player;
    Color currentColor;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
        // The starting colour is saved so Update can restore it after x-ray ends.
        currentColor = GetComponent<SpriteRenderer>().color;
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        print(789);
        // The player is matched by object name here, not by tag.
        if (col.gameObject.name == "Player")
        {
            print(456);
            if (this.gameObject.tag == "Falling Platform")
            {
                this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
                print(123);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if ( this.gameObject.tag == "Falling Platform" && player.GetComponent<PlayerMove>().waveStance == "x-ray")
        {
            this.GetComponent<SpriteRenderer>().color = Color.white;
        } else if (this.gameObject.tag == "Falling Platform" && player.GetComponent<PlayerMove>().waveStance != "x-ray")
        {
            this.GetComponent<SpriteRenderer>().color = currentColor;
        }
    }
}
