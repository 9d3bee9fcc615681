/*
 * Switches every ooze's MobController on or off when one of two chosen colliders enters this
 * trigger.
 */
using UnityEngine;

public class MobActivator : MonoBehaviour
{
    public GameObject[] oozeArray = new GameObject[4];
    public BoxCollider2D[] colliderArray = new BoxCollider2D[4];

    void OnTriggerEnter2D(Collider2D col)
    {
        // colliderArray[0] activates all oozes and colliderArray[1] deactivates them. Any other
        // collider, including later array entries, does nothing.
        if (col.gameObject.GetComponent<BoxCollider2D>() == colliderArray[0])
        {
            for (int i = 0; i < oozeArray.Length; i++)
            {
                oozeArray[i].GetComponent<MobController>().isActive = true;
            }
        }
        else if (col.gameObject.GetComponent<BoxCollider2D>() == colliderArray[1])
        {
            for (int i = 0; i < oozeArray.Length; i++)
            {
                oozeArray[i].GetComponent<MobController>().isActive = false;
            }
        }
    }
}
