using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Engine state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene "Menu", with four levels after it in the build.
public abstract class SceneTest
{
    protected SceneTest() => Engine.Reset("Menu", "Level 1", "Level 2", "Level 3", "Level 4");

    protected static GameObject Make(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    // Half a second a frame, holding the keys.
    protected static void Run(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++) Engine.RunFrame(0.5f, keys);
    }

    protected static int ActiveIndex => SceneManager.GetActiveScene().buildIndex;

    // A trigger that the named object enters: its collider is handed to the other side.
    protected static void Enter(Component target, GameObject other) =>
        target.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());

    protected static void Enter2D(Component target, GameObject other) =>
        target.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.AddComponent<BoxCollider2D>());
}
