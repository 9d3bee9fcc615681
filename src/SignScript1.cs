/*
 * Shows a tutorial message while an object named Player is inside this trigger. On entry it sets
 * to 1 the alpha of info's Text and of the first Image found on info or its parents, and chooses
 * the message by this object's tag. On exit it sets both alphas back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignScript1 : MonoBehaviour
{
    public GameObject info;


    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.name == "Player") {
            Color imageColor = info.GetComponentInParent<Image>().color;
            Color textColor = info.GetComponent<Text>().color;
            // Only alpha is changed; red, green and blue keep their current values.
            info.GetComponentInParent<Image>().color = new Color(imageColor.r, imageColor.g, imageColor.b, 1);
            info.GetComponent<Text>().color = new Color(textColor.r, textColor.g, textColor.b, 1);

            // A tag other than S1, S2 or S3 shows whatever text info already holds.
            switch (gameObject.tag) {
                case "S1":
                    info.GetComponent<Text>().text = "Use key '1' to switch to gravitational waves";
                    break;
                case "S2":
                    info.GetComponent<Text>().text = "Use key '2' to switch to x-ray waves, and check for potential dangers";
                    break;
                case "S3":
                    info.GetComponent<Text>().text = "Use key '3' to switch to radiational waves for boost, but watch out for your health";
                    break;
            }
        }
    }

    void OnTriggerExit2D(Collider2D col) {
        if (col.gameObject.name == "Player") {

            Color imageColor = info.GetComponentInParent<Image>().color;
            Color textColor = info.GetComponent<Text>().color;
            info.GetComponentInParent<Image>().color = new Color(imageColor.r, imageColor.g, imageColor.b, 0);
            info.GetComponent<Text>().color = new Color(textColor.r, textColor.g, textColor.b, 0);
        }
    }
}
