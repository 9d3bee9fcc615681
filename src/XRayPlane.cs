using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blacks out a UI image while the player is in the x-ray stance and makes it transparent
/// otherwise.
/// </summary>
public class XRayPlane : MonoBehaviour
{
    private PlayerMove player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player").GetComponent<PlayerMove>();
    }

    // Update is called once per frame
    void Update()
    {
        if (player.waveStance == "x-ray") {
            GetComponent<Image>().color = Color.black;
        }
        else {
            GetComponent<Image>().color = Color.clear;
        }

    }
}
