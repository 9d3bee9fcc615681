/*
 * Checks the pieces that belong to neither level. DynamicTextureTiling's box mesh has UVs spanning
 * each face's world size and is rebuilt only when the scale changes. The scrollbar axis turns a 0
 * to 1 value into CrossPlatformInputManager's -1 to 1 range. MobileControlRig hides its children
 * and keeps a single event system.
 */
using System.Linq;
using AutoTiling;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The pieces shared by both games: texture tiling and the mobile input controls.
public class SharedPieceTests : SceneTest
{
    [Fact]
    public void TextureTiling_UVsFollowTheWorldScaleAndAreRebuiltOnlyWhenItChanges()
    {
        GameObject box = Make("Box");
        MeshFilter filter = box.AddComponent<MeshFilter>();
        box.AddComponent<DynamicTextureTiling>();
        box.transform.localScale = new Vector3(2, 3, 4);
        Run(1);
        Mesh mesh = filter.mesh;
        // 36 indices are 12 triangles, two for each of a box's six faces.
        Assert.Equal(36, mesh.triangles.Length);
        (float, float) Span(Direction face)
        {
            // Each face's four UVs start at the face index × 4; the span is their extent in x and
            // in y.
            var uv = mesh.uv.Skip((int)face * 4).Take(4).ToArray();
            return (uv.Max(p => p.x) - uv.Min(p => p.x), uv.Max(p => p.y) - uv.Min(p => p.y));
        }
        // For a scale of (2, 3, 4): forward faces span x by y, up faces x by z, and right faces z
        // by y.
        Assert.Equal((2f, 3f), Span(Direction.Forward));
        Assert.Equal((2f, 4f), Span(Direction.Up));
        Assert.Equal((4f, 3f), Span(Direction.Right));
        Run(1);
        // An unchanged scale keeps the same mesh, while a changed one gets a new mesh.
        Assert.Same(mesh, filter.mesh);
        box.transform.localScale = new Vector3(1, 1, 1);
        Run(1);
        Assert.NotSame(mesh, filter.mesh);
    }

    [Fact]
    public void ScrollbarAxis_MapsZeroToOneOntoMinusOneToOne()
    {
        InputAxisScrollbar scrollbar = Make("Scrollbar").AddComponent<InputAxisScrollbar>();
        scrollbar.axis = "Horizontal";
        // 0.75 maps to 0.75 × 2 − 1 = 0.5, and 0 maps to -1; the other axes stay at 0.
        scrollbar.HandleInput(0.75f);
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Horizontal"));
        scrollbar.HandleInput(0f);
        Assert.Equal(-1f, CrossPlatformInputManager.GetAxis("Horizontal"));
        Assert.Equal(0f, CrossPlatformInputManager.GetAxis("Vertical"));
    }

    [Fact]
    public void MobileControlRig_HidesItsChildrenAndAddsOneEventSystem()
    {
        GameObject rig = Make("Rig"), stick = Make("Stick"), knob = Make("Knob");
        stick.transform.SetParent(rig.transform);
        knob.transform.SetParent(stick.transform);
        rig.AddComponent<MobileControlRig>();
        // Only the rig's direct child is deactivated; the grandchild keeps its own active flag.
        Assert.False(stick.activeSelf);
        Assert.True(knob.activeSelf);
        Run(1);
        Make("Second Rig").AddComponent<MobileControlRig>();
        Run(1);
        // After a second rig is added, there is still one EventSystem, and it carries a
        // StandaloneInputModule.
        Assert.NotNull(GameObject.Find("EventSystem").GetComponent<StandaloneInputModule>());
        Assert.Single(Object.FindObjectsOfType(typeof(EventSystem)));
    }
}
