using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The 3D levels: PlayerMovement with its CameraScript, and the objects the player walks into.
public class Level3DTests : SceneTest
{
    GameObject player, hide;
    PlayerMovement movement;
    CameraScript view;

    public Level3DTests() => Scene3D();

    void Scene3D()
    {
        player = Make("Player");
        hide = Make("ImageHide");
        hide.AddComponent<Animator>().enabled = false;
    }

    void Build3D()
    {
        player.AddComponent<Rigidbody>();
        movement = player.AddComponent<PlayerMovement>();
        movement.MoveSpeed = 3;
        movement.JumpSpeed = 5;
        movement.move = Make("Steps");
        movement.move.AddComponent<AudioSource>();
        view = Make("Main Camera").AddComponent<CameraScript>();
        view.Player = player;
        movement.Player = view.gameObject;
    }

    Vector3 Velocity => player.GetComponent<Rigidbody>().velocity;

    [Fact]
    public void Movement3D_SideViewTopDownViewAndEscape()
    {
        Build3D();
        Run(1, KeyCode.D);
        Assert.Equal(-3f, Velocity.z);
        Run(1, KeyCode.A);
        Assert.Equal(3f, Velocity.z);
        Assert.False(movement.MoveRight);
        Run(1);
        Run(1, KeyCode.W);
        Assert.Equal(5f, Velocity.y);
        Run(1, KeyCode.E);
        Run(1, KeyCode.W);
        Assert.Equal(3f, Velocity.x);
        AudioSource steps = movement.move.GetComponent<AudioSource>();
        Assert.True(steps.isPlaying && steps.loop);
        Run(1);
        Assert.False(steps.loop);
        Run(1, KeyCode.Escape);
        Assert.Equal(0, ActiveIndex);
        Assert.False(player);
    }

    [Fact]
    public void ViewToggle_EEasesTheCameraBetweenTopDownAndSideView()
    {
        Build3D();
        player.transform.position = new Vector3(0, 0, 10);
        Transform camera = view.transform;
        Run(1, KeyCode.E);
        Assert.Equal(1.5f, camera.position.y, 3);
        Assert.Equal(1f, camera.position.z, 3);
        Assert.Equal(8.7f, camera.eulerAngles.x, 2);
        Assert.Equal(9f, camera.eulerAngles.y, 2);
        Run(1);
        Run(1, KeyCode.E);
        Assert.True(view.RotateX && !view.RotateY);
        Assert.Equal(-1.8f, camera.position.x, 3);
    }

    [Fact]
    public void Death_AnEnemyPlaysTheDeathAndReloadsTheScene()
    {
        Build3D();
        GameObject fall = Make("DeathFall");
        DeathScript death = fall.AddComponent<DeathScript>();
        death.deathSound = fall.AddComponent<AudioSource>();
        Enter(Make("Enemy").AddComponent<EnemyScript>(), player);
        Assert.True(death.deathSound.isPlaying);
        Assert.True(hide.GetComponent<Animator>().enabled);
        Run(1);
        Assert.True(fall);
        Run(1);
        Assert.False(fall);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Portal_FadesAndLoadsTheNextLevel()
    {
        PortalScript portal = Make("Portal").AddComponent<PortalScript>();
        Run(1);
        Enter(portal, player);
        Assert.True(hide.GetComponent<Animator>().enabled);
        Run(2);
        Assert.Equal(1, ActiveIndex);
    }

    [Fact]
    public void NextLevel_LoadsTheNextLevelAndRaisesUnlockedLevelsOnlyPastIt()
    {
        NextLevelScript.UnlockedLevels = 2;
        for (int level = 0; level < 3; level++)
        {
            if (level > 0) Scene3D();
            NextLevelScript next = Make("Exit").AddComponent<NextLevelScript>();
            Run(1);
            Enter(next, player);
            Run(2);
            Assert.Equal(level + 1, ActiveIndex);
            Assert.Equal(level == 2 ? 3 : 2, NextLevelScript.UnlockedLevels);
        }
    }

    [Fact]
    public void Lamp_ActivatesItsPortalAndGoes()
    {
        LampScript lamp = Make("Lamp").AddComponent<LampScript>();
        lamp.portal = Make("Portal");
        lamp.portal.SetActive(false);
        Enter(lamp, player);
        Assert.True(lamp.portal.activeSelf);
        Assert.False(lamp);
    }

    [Fact]
    public void Candle_StartsTheEndPlatformAndGoes()
    {
        Animator platform = Make("EndPlatform").AddComponent<Animator>();
        platform.enabled = false;
        CandleScript candle = Make("Candle").AddComponent<CandleScript>();
        Run(1);
        Enter(candle, player);
        Assert.True(platform.enabled);
        Assert.False(candle);
    }

    [Fact]
    public void ButtonPickup_PutsAGreenButtonInItsPlace()
    {
        Make("Green Button");
        ButtonScript button = Make("Button").AddComponent<ButtonScript>();
        button.transform.position = new Vector3(3, 1, 2);
        Run(1);
        Enter(button, player);
        Assert.Equal(3f, GameObject.Find("Green Button(Clone)").transform.position.x);
        Assert.False(button);
    }

    [Fact]
    public void DoorUnlock_SwapsTheDoorOnceAndOnlyOnCondition()
    {
        GameObject door = Make("Door");
        door.transform.position = new Vector3(5, 0, 0);
        GameObject closed = Make("Closed Door");
        DoorUnlock locked = Make("Locked").AddComponent<DoorUnlock>(), unlock = Make("Unlock").AddComponent<DoorUnlock>();
        locked.ClosedDoor = unlock.ClosedDoor = closed;
        locked.Condition = false;
        Run(1);
        Enter(locked, player);
        Assert.True(door);
        Enter(unlock, player);
        Enter(unlock, player);
        Assert.False(door);
        Assert.False(unlock);
        Assert.Equal(5f, GameObject.Find("Closed Door(Clone)").transform.position.x);
        Assert.Single(Object.FindObjectsOfType(typeof(Transform)), t => t.name == "Closed Door(Clone)");
    }

    [Fact]
    public void Ladder_SpaceClimbsOnlyFromCloseBy()
    {
        Make("LadderSpawn").transform.position = new Vector3(0, 5, 0);
        Make("Ladder").AddComponent<LadderSript>().player = player;
        foreach (var (start, climbs) in new[] { (new Vector3(1.5f, 0, 0), false), (new Vector3(1, 0, 0.6f), false), (new Vector3(1, 0, 0.2f), true) })
        {
            player.transform.position = start;
            Run(1, KeyCode.Space);
            Run(1);
            Assert.Equal(climbs ? 5f : 0f, player.transform.position.y);
        }
    }

    [Fact]
    public void PlatformSpawn_MakesAnAnimatedPlatformAndGoes()
    {
        RabbadonScript spawner = Make("Spawner").AddComponent<RabbadonScript>();
        spawner.Platform = Make("Platform");
        spawner.Platform.AddComponent<Animator>().enabled = false;
        Enter(spawner, player);
        Assert.Equal(-13f, spawner.plat.transform.position.z);
        Assert.True(spawner.plat.GetComponent<Animator>().enabled);
        Assert.False(spawner);
    }

    [Fact]
    public void FadeIn_StopsAndGoesAfterOneSecond()
    {
        GameObject fade = Make("Fade");
        Animator animator = fade.AddComponent<Animator>();
        fade.AddComponent<FadeInScript>();
        Run(2);
        Assert.True(fade);
        Run(1);
        Assert.False(fade);
        Assert.False(animator.enabled);
    }

    [Fact]
    public void Comic_LoadsLevelTwoAfterSixSeconds()
    {
        Make("Comic").AddComponent<ComicScript>();
        Run(12);
        Assert.Equal(0, ActiveIndex);
        Run(1);
        Assert.Equal(2, ActiveIndex);
    }
}
