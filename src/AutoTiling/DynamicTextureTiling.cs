/*
 * Rebuilds the mesh and UVs through the inherited CreateMeshAndUVs whenever the object's world
 * scale changes on any axis, checked once per frame.
 */
using UnityEngine;

namespace AutoTiling
{
    public class DynamicTextureTiling : AutoTextureTiling
    {
        void Update()
        {
            if (scaleX != transform.lossyScale.x || scaleY != transform.lossyScale.y || scaleZ != transform.lossyScale.z)
            {
                scaleX = transform.lossyScale.x;
                scaleY = transform.lossyScale.y;
                scaleZ = transform.lossyScale.z;

                CreateMeshAndUVs();
            }
        }
    }
}
