/*
 * Moves a 2D character with W, A and D at a fixed speed and jump of 5, and sets the Animator's
 * State integer each frame: 0 on the ground, 1 while walking, 2 in the air. It uses no stances,
 * health or sounds.
 */
using UnityEngine;

public class animationScript : MonoBehaviour
{
    public bool moveRight;

    public bool inAir;

    private Animator animator;

    private float speed = 5f;
    private float jumpSpeed = 5f;

    private float eps = 0.0001f;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        // Any vertical speed of eps or more counts as airborne; below that State drops to 0 before
        // the input checks.
        if (Mathf.Abs(GetComponent<Rigidbody2D>().velocity.y) >= eps) {
            inAir = true;
        } else {
            inAir = false;
            animator.SetInteger("State", 0);
            
        }

        // In air if gravity y velocity is not 0
        if (Input.GetKeyDown(KeyCode.W)) {
            // The ground test is one frame with near-zero vertical speed, and a jump needs a fresh
            // press of W, so holding W does not repeat jumps.
            if (Mathf.Abs(GetComponent<Rigidbody2D>().velocity.y) <= eps) {
                GetComponent<Rigidbody2D>().velocity = new Vector3(0f, jumpSpeed, 0f);
            }
        }

        // right
        if (Input.GetKey(KeyCode.D)) {
            
            // After the turn, local +X points the new way, so the same positive Translate moves
            // either left or right.
            if (!moveRight) {
                transform.Rotate(0, 180f, 0);
            }
            transform.Translate((speed) * Time.deltaTime, 0f, 0f);
            moveRight = true;
            animator.SetInteger("State", 1);
        }
        // left
        else if (Input.GetKey(KeyCode.A)) {
           
            if (moveRight) {
                transform.Rotate(0, 180f, 0);
            }
            transform.Translate((speed) * Time.deltaTime, 0f, 0f);
            moveRight = false;
            animator.SetInteger("State", 1);
        }

        else {
            // In a frame where W is pressed with A and D up, the branches below are skipped, so an
            // A or D release in that same frame leaves State unchanged.
            if (Input.GetKeyDown(KeyCode.W)) {

            }
            else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D)) {
                animator.SetInteger("State", 1);
            } else if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D)) {
                animator.SetInteger("State", 0);
            }
            
        }

        if (inAir) {
            // Set last, so while airborne State ends the frame as 2 whatever walking set.
            animator.SetInteger("State", 2);
        }

        

        

    }
}
