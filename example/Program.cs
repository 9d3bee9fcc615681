// The example: does the engine's part for the 2D level on the stand-in. It builds the objects the
// level's scripts look up, joins the real scripts to them, and runs one frame per argument.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Level2D
{
    // The level's objects, with the inspector fields set as the scene would set them.
    public static PlayerMove Build()
    {
        new GameObject("Health Slider").AddComponent<Slider>();
        new GameObject("Health Text").AddComponent<Text>();
        new GameObject("Fade Out").AddComponent<Animator>().enabled = false;

        GameObject orb = new GameObject("Orb") { tag = "Orb" };
        orb.AddComponent<Rigidbody2D>();
        orb.AddComponent<BoxCollider2D>();
        orb.AddComponent<OrbControll>();

        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        PlayerMove move = player.AddComponent<PlayerMove>();
        move.speed = 4;
        move.jumpSpeed = 6;
        move.moveRight = true;
        move.health = 100;
        move.gravityScale = 1;
        move.gravityFlip = -1;
        move.healthPerSecond = 5;
        move.speedIncrease = 7;
        move.jumpIncrease = 9;
        move.hitSpeed = 2;
        move.hitSpeedY = 4;
        move.electricityStopMovementTime = 1;
        move.shotSpeed = 10;
        move.orb = orb;
        move.xraySound = new AudioClip { name = "x-ray" };
        move.gravitySound = new AudioClip { name = "gravity" };
        move.radiationSound = new AudioClip { name = "radiation" };
        move.electricitySound = new AudioClip { name = "electricity" };
        move.deathSound = new AudioClip { name = "death" };
        move.jumpSound = new AudioClip { name = "jump" };
        move.damageSound = new AudioClip { name = "damage" };

        CameraMove camera = new GameObject("Main Camera").AddComponent<CameraMove>();
        camera.cameraDifferenceX = 2;
        camera.cameraDifferenceY = 1;
        camera.cameraSpeed = 0.5f;

        GameObject plane = new GameObject("X-Ray Plane");
        plane.AddComponent<Image>();
        plane.AddComponent<XRayPlane>();
        return move;
    }
}

public static class Program
{
    // Each argument is one frame's held keys by KeyCode name, "+" between two; "" holds none.
    public static void Main(string[] args)
    {
        Engine.Reset("Menu", "Level 1");
        SceneManager.LoadScene("Level 1");
        Engine.RunFrame(0);
        PlayerMove player = Level2D.Build();
        Transform camera = GameObject.Find("Main Camera").transform;

        for (int i = 0; i < args.Length; i++)
        {
            KeyCode[] keys = args[i].Split('+', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToArray();
            Engine.RunFrame(0.1f, keys);
            if (!player)
            {
                Console.WriteLine($"frame {i + 1} [{args[i]}]: the player is gone; scene '{SceneManager.GetActiveScene().name}' is active");
                return;
            }
            Console.WriteLine($"frame {i + 1} [{args[i]}]: player {player.transform.position} stance {player.waveStance ?? "none"} health {player.health}; camera {camera.position}");
        }
    }
}
