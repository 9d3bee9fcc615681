/*
 * Declares two enums numbered from zero: six directions, and two unwrap types, cube projection or
 * face dependent.
 */
namespace AutoTiling
{
    public enum Direction
    {
        Up = 0,
        Down = 1,
        Left = 2,
        Right = 3,
        Forward = 4,
        Back = 5,
    }

    public enum UnwrapType
    {
        CubeProjection = 0,
        FaceDependent = 1,
    }
}
