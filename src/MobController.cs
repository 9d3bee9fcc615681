/*
 * Drives an enemy's per-frame behaviour while isActive is set, picking it by the object's tag and
 * the player's wave stance. Invisible mobs turn white or fully clear, and Mine mobs keep their
 * tint but switch alpha between 1 and 0, depending on x-ray stance. Following mobs show a static
 * sprite with the animator off until gravity stance. In gravity stance they turn kinematic,
 * animate and glide toward the player.
 */
using UnityEngine;

public class MobController : MonoBehaviour
{
    PlayerMove player;
    public float followSpeed;
    public int damageDealt;
    public float followDifference;
    public bool isActive;
    public Animator animator;
    public Sprite sprite;

    /// <summary>
    /// This is set while the gravity pull is active. While it is false, the Following case resets
    /// the sprite and disables the animator every frame.
    /// </summary>
    private bool isOnFire = false;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player").GetComponent<PlayerMove>();
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            switch (this.gameObject.tag)
            {
                case "Invisible":
                    if (player.waveStance == "x-ray")
                    {
                        this.GetComponent<SpriteRenderer>().color = Color.white;
                    } else
                    {
                        this.GetComponent<SpriteRenderer>().color = Color.clear;
                    }
                    break;

                case "Mine":
                    if (player.waveStance == "x-ray")
                    {
                        Color col = this.GetComponent<SpriteRenderer>().color;
                        // The colour is rebuilt from the current one so only alpha changes and the
                        // editor tint is kept.
                        this.GetComponent<SpriteRenderer>().color = new Color(col.r, col.g, col.b, 1);
                    }
                    else
                    {
                        Color col = this.GetComponent<SpriteRenderer>().color;
                        this.GetComponent<SpriteRenderer>().color = new Color(col.r, col.g, col.b, 0);
                    }
                    break;

                case "Following":
                    if (!isOnFire)
                    {
                        this.GetComponent<SpriteRenderer>().sprite = sprite;
                        animator.enabled = false;
                    }

                    if (player.waveStance == "gravity")
                    {
                        isOnFire = true;
                        animator.enabled = true;
                        // A kinematic body is not moved by physics, so the Lerp below alone sets
                        // the position.
                        this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                        // Lerp by followSpeed closes that fraction of the remaining gap each
                        // frame; for example, 0.05 closes 5 percent, so the mob slows as it nears
                        // the player.
                        this.transform.position = Vector3.Lerp(transform.position, player.GetComponentInParent<Transform>().position, followSpeed);

                        // When the distance to the player reaches 0, the float divisions for sin
                        // and cos give NaN.
                        float distance = Mathf.Sqrt(Mathf.Pow(this.transform.position.x - player.gameObject.transform.position.x, 2) + Mathf.Pow(transform.position.y - player.gameObject.transform.position.y, 2));
                        // These are the x and y parts of the unit vector from the player to the
                        // mob, and here they are only printed, not applied to movement.
                        float sin = (this.transform.position.x - player.GetComponentInParent<Transform>().position.x) / distance;
                        float cos = (this.transform.position.y - player.GetComponentInParent<Transform>().position.y) / distance;

                        print(sin + " " + cos);
                        print(GetComponent<Rigidbody2D>().velocity);
                    } else
                    {
                        // Leaving gravity stance hands the body back to physics and clears
                        // isOnFire, so the next frame restores the static sprite.
                        this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
                        isOnFire = false;
                    }
                    break;
            }
        }
    }
}
