using UnityEngine;

namespace AutoTiling
{
    /// <summary>
    /// Builds a cube mesh for the object's MeshFilter whose UVs are projected per face from the
    /// world scale (cube projection), so the texture repeats once per world unit on every face.
    /// </summary>
    public class AutoTextureTiling : MonoBehaviour
    {
        public float scaleX;
        public float scaleY;
        public float scaleZ;

        // Per Direction: the axis the face lies across (0 x, 1 y, 2 z) and its side of the cube.
        private static readonly int[] faceAxis = { 1, 1, 0, 0, 2, 2 };
        private static readonly float[] faceSide = { 0.5f, -0.5f, -0.5f, 0.5f, 0.5f, -0.5f };

        public void CreateMeshAndUVs()
        {
            Vector3[] vertices = new Vector3[24];
            Vector2[] uv = new Vector2[24];
            int[] triangles = new int[36];
            float[] scale = { scaleX, scaleY, scaleZ };

            foreach (Direction face in System.Enum.GetValues(typeof(Direction)))
            {
                int f = (int)face;
                int axis = faceAxis[f];
                // The face's in-plane axes: x and z across y, z and y across x, x and y across z.
                int u = axis == 0 ? 2 : 0;
                int v = axis == 1 ? 2 : 1;
                for (int i = 0; i < 4; i++)
                {
                    float[] p = new float[3];
                    p[axis] = faceSide[f];
                    p[u] = i < 2 ? -0.5f : 0.5f;
                    p[v] = i == 1 || i == 2 ? 0.5f : -0.5f;
                    vertices[f * 4 + i] = new Vector3(p[0], p[1], p[2]);
                    uv[f * 4 + i] = new Vector2(p[u] * scale[u], p[v] * scale[v]);
                }

                // Triangles wind clockwise as seen from outside the face.
                int[] order = (axis == 2 ? faceSide[f] : -faceSide[f]) > 0 ? new[] { 0, 2, 1, 0, 3, 2 } : new[] { 0, 1, 2, 0, 2, 3 };
                for (int k = 0; k < 6; k++)
                {
                    triangles[f * 6 + k] = f * 4 + order[k];
                }
            }

            GetComponent<MeshFilter>().mesh = new Mesh { vertices = vertices, uv = uv, triangles = triangles };
        }
    }
}
