/*
 * Runs a boss that fires one wall attack at a time and loses health to orbs. Each frame Update
 * shows health on a slider and, when no attack is running, starts one through Attack, which spawns
 * a wall prefab sliding left and sets isAttacking. While isAttacking is set, AttackChecker watches
 * the spawned wall and clears the flag once it is destroyed, so the following frame starts a new
 * attack.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss : MonoBehaviour
{
    public int health = 100;
    public GameObject healthSlider;
    public GameObject player;
    public bool isAttacking = false;
    public int attackNumber = 1;


    public GameObject wall;
    public GameObject wallSpawner;
    public float wallVelocity;

    public float timer;

    public GameObject mobWall;
    public GameObject mineWallPrefab;
    public GameObject mineWall;
    public GameObject mineSpawner;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Orb")
        {
            // With the default health of 100, 25 orb hits bring it to 0.
            health = health - 4;
        }
    }

    void AttackChecker(int attack)
    {
        switch (attack)
        {
            case 1:
                // A destroyed GameObject compares as null in Unity, so this turns true once the
                // spawned wall is gone.
                if (!mobWall)
                {
                    isAttacking = false;
                }
                break;

            case 2:
                if (!mineWall)
                {
                    isAttacking = false;
                }
                break;
        }
    }


    void Attack(int attack)
    {
        switch (attack) {
        case 1:
            Attack1();
            break;
        case 2:
            Attack2();
            break;
        case 3:
            Attack3();
            break;
        case 4:
            Attack4();
            break;
        }
    }


    void Attack1()
    {
        isAttacking = true;
        mobWall = Instantiate(wall, wallSpawner.transform.position, wall.transform.rotation);
        // The wall moves left at wallVelocity.
        mobWall.GetComponent<Rigidbody2D>().velocity = new Vector3(-wallVelocity, 0, 0);
        
    }

    void Attack2()
    {
        isAttacking = true;
        mineWall = Instantiate(mineWallPrefab, mineSpawner.transform.position, mineSpawner.transform.rotation);
        mineWall.GetComponent<Rigidbody2D>().velocity = new Vector3(-wallVelocity, 0, 0);
    }

    void Attack3()
    {
        isAttacking = true;
    }

    void Attack4()
    {
        isAttacking = true;
    }

    // Update is called once per frame
    void Update()
    {
        // This maps health into the slider's 0 to 1 range, so 52 gives 0.52.
        healthSlider.GetComponent<Slider>().value = health/100f;

        if  (!isAttacking)
        {
            // The int overload of Random.Range excludes its upper bound, so this yields only 1 or
            // 2.
            attackNumber = Random.Range(1, 3);
            Attack(attackNumber);
        } else
        {
            AttackChecker(attackNumber);
        }
    }
}
