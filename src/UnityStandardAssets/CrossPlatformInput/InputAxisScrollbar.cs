/*
 * Forwards a rescaled value to the cross-platform input axis whose name is in axis.
 */
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;

        private void Update()
        {
            
            }

        public void HandleInput(float value)
        {
            // A value of 0 gives -1, 0.5 gives 0 and 1 gives 1.
            CrossPlatformInputManager.SetAxis(axis, value*2f - 1f);
        }

    }
}
