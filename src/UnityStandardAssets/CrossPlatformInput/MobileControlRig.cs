/*
 * Runs in edit mode as well as play mode. Each time it is enabled it deactivates every direct
 * child, hiding the on-screen controls. At Start it creates an EventSystem with a
 * StandaloneInputModule if the scene has none, so UI input can still be received.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {
        private void OnEnable()
        {
            CheckEnableControlRig();
        }
        private void Start()
        {
                //add an event system to the scene if one is not present already
                var eventSystem = FindObjectOfType<EventSystem>();
                if (eventSystem == null)
                {
                    var eventSystemGameObject = new GameObject("EventSystem");
                    eventSystemGameObject.AddComponent<EventSystem>();
                    eventSystemGameObject.AddComponent<StandaloneInputModule>();
                }
            }

            private void CheckEnableControlRig()
        {
            // Always passes false, so the children are never reactivated from here.
            EnableControlRig(false);
        }

        private void EnableControlRig(bool enabled)
        {
            foreach (Transform t in transform)
            {
                t.gameObject.SetActive(enabled);
            }
        }
    }
}
