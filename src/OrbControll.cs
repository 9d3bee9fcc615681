/*
 * Receives trigger entries but takes no action on them.
 */
using UnityEngine;

public class OrbControll : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {
        
    }
}
