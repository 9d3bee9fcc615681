/*
 * Runs a 2D player every frame: W, A and D jump and walk, keys 1 to 4 pick a stance held as a
 * string in waveStance, and the stance then sets speed, Rigidbody2D gravity scale or a movement
 * lock. Health is written to two UI objects found by name, clamped to 0..100, and at 0 Death runs
 * each frame until a timer reloads the scene. Collisions apply mob damage and knockback, load the
 * next build index on a LevelPass tag and destroy Mine objects, and a Death Platform trigger
 * zeroes health. Stance effects run after input handling, so a stance switch takes effect in the
 * same Update.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerMove : MonoBehaviour
{
    public float speed;
    public float jumpSpeed;
    /// <summary>
    /// Facing flag; when it differs from the pressed direction the transform turns 180 degrees
    /// about Y before moving.
    /// </summary>
    public bool moveRight;
    /// <summary>
    /// Holds "gravity", "x-ray", "radiation", "electricity" or null; XRayPlane reads it to show or
    /// hide its image.
    /// </summary>
    public string waveStance;
    public float gravityScale;
    public int health;
    public int healthPerSecond;
    /// <summary>
    /// During radiation this replaces speed outright and is not added to it; the same holds for
    /// jumpIncrease and jumpSpeed.
    /// </summary>
    public float speedIncrease;
    public float jumpIncrease;

    /// <summary>
    /// Gravity scale used while in gravity stance; gravityScale is applied in every other stance.
    /// </summary>
    public float gravityFlip;

    /// <summary>
    /// Scales the vector from the mob to the player, so knockback grows with the distance between
    /// their centres.
    /// </summary>
    public float hitSpeed;
    public float hitSpeedY;

    /// <summary>
    /// Seconds the electricity stance blocks movement and stance keys before Electricity clears it.
    /// </summary>
    public float electricityStopMovementTime;

    public float shotSpeed;

    public GameObject orb;

    private Slider slider;
    private float timer;
    private float originalSpeed;
    private float originalJump;
    private GameObject fadeOut;
    /// <summary>
    /// A value of zero marks the first frame of death, so the death sound starts once; nothing
    /// resets it besides a scene reload.
    /// </summary>
    private float deathTimer;
    private float electricityTimer;

    public AudioClip xraySound;
    public AudioClip gravitySound;
    public AudioClip radiationSound;
    public AudioClip electricitySound;
    public AudioClip deathSound;
    public AudioClip jumpSound;
    public AudioClip damageSound;

    /// <summary>
    /// Set by key 1 in either direction and cleared by the next collision of any kind; while set, A
    /// and D do nothing.
    /// </summary>
    public bool reversingGravity;
    public bool inAir;

    private Animator animator;
    private AudioSource audio;
    private float eps = 0.0001f;

    /// <summary>
    /// checkAir1 and checkAir2 form a two-frame ground test: the first frame with y velocity
    /// exactly 0 sets checkAir1, a second such frame sets checkAir2, and any nonzero y velocity
    /// clears both. A jump needs checkAir2.
    /// </summary>
    public bool checkAir1;

    public bool checkAir2;

    // Start is called before the first frame update
    void Start()
    {
        // Base speed and jump are cached here, before any stance changes them, so later Updates
        // can restore them.
        originalSpeed = speed;
        originalJump = jumpSpeed;
        slider = GameObject.Find("Health Slider").GetComponent<Slider>();
        fadeOut = GameObject.Find("Fade Out");

        animator = GetComponent<Animator>();
        audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Runs every frame while health is 0 or below. deathTimer counts up while the fade animator is
    /// enabled, and the active scene reloads by name once 1.5 seconds pass, which is about 90
    /// frames at 60 fps.
    /// </summary>
    void Death() {
        if (deathTimer == 0f) {
            audio.clip = deathSound;
            audio.Play();
        }

        deathTimer += Time.deltaTime;
        fadeOut.GetComponent<Animator>().enabled = true;
        animator.SetInteger("State", 3);

        if (deathTimer >= 1.5f) {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }


    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.GetComponent<MobController>()) {
            // Example: a mob at (2,0) and the player at (0,0) give targetDir (2,0,0), so velocity
            // becomes (-2*hitSpeed, hitSpeedY), pushing the player away and upward.
            Vector3 targetDir = col.gameObject.transform.position - transform.position;
            health -= col.gameObject.GetComponent<MobController>().damageDealt;
            GetComponent<Rigidbody2D>().velocity = -targetDir * hitSpeed + new Vector3(0f, hitSpeedY, 0f);

            audio.clip = damageSound;
            audio.Play();
        }


        // Any collision, including landing on ground, ends the gravity reversal and lets A and D
        // work again.
        if (reversingGravity) {
            reversingGravity = false;
        }

        if (col.gameObject.tag == "LevelPass") {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        } 

        if (col.gameObject.tag == "Mine") {
            Destroy(col.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "Death Platform") {
            // Death starts from the health check in the next Update.
            health = 0;
        }
    }

    void Radiaton() {
        // Each full second drains healthPerSecond, then the timer resets to zero, so the time past
        // one second in that frame is dropped.
        timer += Time.deltaTime;
        if (timer >= 1f) {
            health -= healthPerSecond;
            timer = 0;
        }

        speed = speedIncrease;
        jumpSpeed = jumpIncrease;
    }

    void Gravity() {
        // Reapplied every frame while the stance is gravity, because Update otherwise sets
        // gravityScale.
        GetComponent<Rigidbody2D>().gravityScale = gravityFlip;
    }

    void Electricity() {
        electricityTimer += Time.deltaTime;
        // Clearing the stance returns control on the next Update, and the timer reset readies the
        // next shot.
        if (electricityTimer >= electricityStopMovementTime) {
            waveStance = null;
            electricityTimer = 0;
        }

        
    }

    // Update is called once per frame
    void Update()
    {
        // Both displays run before the clamp below, so they show health as collisions left it; for
        // example 5 health hit for 10 shows -5/100 for one frame.
        GameObject.Find("Health Text").GetComponent<Text>().text = health + "/100";
        // The float cast keeps the fraction: integer 50/100 would give 0, while 50f/100 gives 0.5.
        GameObject.Find("Health Slider").GetComponent<Slider>().value = ((float) health) / 100;

        health = Mathf.Clamp(health, 0, 100);

        // hack to return back to main menu
        if (Input.GetKeyDown(KeyCode.Escape)) {
            SceneManager.LoadScene(0);
        }


        // An exact comparison with 0 is used, so a single zero-velocity frame, such as the top of
        // a jump, sets only checkAir1 and a jump there is refused.
        if (!checkAir1 && GetComponent<Rigidbody2D>().velocity.y == 0) {
            checkAir1 = true;
        } else if (checkAir1) {
            if (GetComponent<Rigidbody2D>().velocity.y == 0f) {
                checkAir2 = true;
            }
        }

        if (GetComponent<Rigidbody2D>().velocity.y != 0f) {
            checkAir1 = false;
            checkAir2 = false;
        }

        // Below eps the player counts as grounded and State becomes 0; later steps in this Update
        // may override it.
        if (Mathf.Abs(GetComponent<Rigidbody2D>().velocity.y) >= eps) {
            inAir = true;
        } else {
            inAir = false;
            animator.SetInteger("State", 0);
            
        }

        if (health <= 0) {
            Death();
        }

        // if in electroc stance, cant move
        if (waveStance != "electricity") {

            // In air if gravity y velocity is not 0
            if (Input.GetKey(KeyCode.W) && checkAir2) {
                // Holding W jumps again each time the two-frame ground test passes. In gravity
                // stance gravity is flipped, so the jump velocity points down.
                audio.clip = jumpSound;
                audio.Play();
                if (waveStance != "gravity") {
                    GetComponent<Rigidbody2D>().velocity = new Vector3(0f, jumpSpeed, 0f);
                } else {
                    GetComponent<Rigidbody2D>().velocity = new Vector3(0f, -jumpSpeed, 0f);
                } 
                
                
            }

            // right
            if (Input.GetKey(KeyCode.D) && !reversingGravity) {
                if (!moveRight) {
                    // After the turn, local +X points the new way, so one positive Translate
                    // serves both directions.
                    transform.Rotate(0, 180f, 0);
                }
                transform.Translate((speed) * Time.deltaTime, 0f, 0f);
                moveRight = true;
                animator.SetInteger("State", 1);
            }
            // left
            else if (Input.GetKey(KeyCode.A) && !reversingGravity) {
                if (moveRight) {
                    transform.Rotate(0, 180f, 0);
                }
                transform.Translate((speed) * Time.deltaTime, 0f, 0f);
                moveRight = false;
                animator.SetInteger("State", 1);
            }

            else {
                // This only runs when neither A nor D is held, for example in the frame a key is
                // released.
                if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D)) {
                    animator.SetInteger("State", 1);
                } else if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D)) {
                    animator.SetInteger("State", 0);
                }
                
            }
        }

        if (inAir) {
            // Set last, so while airborne State ends the frame as 2 whatever walking set.
            animator.SetInteger("State", 2);
        }
        

         
        // Electricity blocks every stance key until Electricity clears the stance.
        if (waveStance != "electricity") {
            // gravity wave
            if (Input.GetKeyDown(KeyCode.Alpha1)) {
                // A 180-degree turn about X flips the player upside down. Pressing 1 again turns
                // it back, and keys 2 to 4 turn it back when they leave gravity stance.
                transform.Rotate(new Vector3(180f, 0f, 0f));
                if (waveStance != "gravity") {
                    waveStance = "gravity";
                    reversingGravity = true;

                    audio.clip = gravitySound;
                    audio.Play();
                } else {
                    waveStance = null;
                    reversingGravity = true;

                    audio.clip = gravitySound;
                    audio.Play();
                }

                
            }
            // xray wave
            else if (Input.GetKeyDown(KeyCode.Alpha2)) {
                if (waveStance == "gravity") {
                    transform.Rotate(new Vector3(180f, 0f, 0f));
                }
                if (waveStance != "x-ray") {
                    waveStance = "x-ray";

                    audio.clip = xraySound;
                    audio.Play();
                } else {
                    waveStance = null;

                    audio.clip = xraySound;
                    audio.Play();
                }
            }
            // radiation wave (energy)
            else if (Input.GetKeyDown(KeyCode.Alpha3)) {
                if (waveStance == "gravity") {
                    transform.Rotate(new Vector3(180f, 0f, 0f));
                }
                if (waveStance != "radiation") {
                    waveStance = "radiation";

                    audio.clip = radiationSound;
                    audio.Play();
                } else {
                    // Switching radiation off plays no sound, unlike the other toggles.
                    waveStance = null;
                }
            }
            // electricity
            else if (Input.GetKeyDown(KeyCode.Alpha4)) {
                if (waveStance == "gravity") {
                    transform.Rotate(new Vector3(180f, 0f, 0f));
                }
                // The orb spawns at the player's position and is sent along world X in the facing
                // direction at shotSpeed.
                GameObject go = Instantiate(orb, transform.position, transform.rotation);
                audio.clip = electricitySound;
                audio.Play();

                waveStance = "electricity";
                if (moveRight) {
                    go.GetComponent<Rigidbody2D>().velocity = new Vector3(shotSpeed, 0f, 0f);
                } else {
                    go.GetComponent<Rigidbody2D>().velocity = new Vector3(-shotSpeed, 0f, 0f);
                }
            }
        }

        if (waveStance == "radiation") {
            Radiaton();
        } else {
            // Every non-radiation frame resets the drain timer and restores the cached base speed
            // and jump.
            timer = 0f;
            speed = originalSpeed;
            jumpSpeed = originalJump;
        }

        if (waveStance == "gravity") {
            Gravity();
        } else {
            GetComponent<Rigidbody2D>().gravityScale = gravityScale;
        }

        if (waveStance == "electricity") {
            Electricity();
        }


    }
}
