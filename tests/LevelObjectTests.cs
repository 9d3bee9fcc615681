/*
 * Builds the 2D level before each test and checks how its objects respond to the player's wave
 * stance and contacts, driving half-second frames with held keys and sending trigger and collision
 * messages by hand. Alpha1 and Alpha2 switch the gravity and x-ray stances, and a stance ends when
 * its key is released for a frame and pressed again. Mob, Body and Activator put together small
 * objects with only the components each controller and assertion needs. Activator also fires its
 * first trigger, so the mobs start out active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The 2D level's objects that read the player's stance, the mobs, the boss and the signs.
public class LevelObjectTests : SceneTest
{
    /// <summary>
    /// Kept from the constructor so tests can hand the player's own object, or its orb, to
    /// triggers.
    /// </summary>
    readonly PlayerMove player;

    /// <summary>
    /// xUnit makes a new instance for each test, and the base constructor resets the engine first,
    /// so every test gets a freshly built level.
    /// </summary>
    public LevelObjectTests() => player = Level2D.Build();

    /// <summary>
    /// The tag doubles as the object's name; the renderer, body and animator are the parts whose
    /// state the mob assertions read.
    /// </summary>
    static MobController Mob(string tag)
    {
        GameObject mob = Make(tag, tag);
        mob.AddComponent<SpriteRenderer>();
        mob.AddComponent<Rigidbody2D>();
        mob.AddComponent<Animator>();
        return mob.AddComponent<MobController>();
    }

    /// <summary>
    /// A physics object with a box collider, so Enter2D hands over this existing collider rather
    /// than adding a new one.
    /// </summary>
    static GameObject Body(string name)
    {
        GameObject body = Make(name);
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<BoxCollider2D>();
        return body;
    }

    // An activator for the mobs, whose first collider ("On") has entered.
    static MobActivator Activator(params MobController[] mobs)
    {
        MobActivator activator = Make("Activator").AddComponent<MobActivator>();
        // The activator is given the mobs' game objects, not their controllers.
        activator.oozeArray = System.Array.ConvertAll(mobs, mob => mob.gameObject);
        // The mob tests use index 0 to switch the mobs on and index 1 to switch them off; the
        // names let GameObject.Find reach both later.
        activator.colliderArray = new[] { Body("On").GetComponent<BoxCollider2D>(), Body("Off").GetComponent<BoxCollider2D>() };
        // Entering "On" activates the mobs before any frame runs.
        Enter2D(activator, GameObject.Find("On"));
        return activator;
    }

    [Fact]
    public void OrbButtonAndDoor_OnlyAnOrbOpensAndTheButtonShowsInXRay()
    {
        GameObject door = Make("Door");
        GameObject button = Make("Button", "InvisibleButton");
        SpriteRenderer sprite = button.AddComponent<SpriteRenderer>();
        ButtonControl control = button.AddComponent<ButtonControl>();
        // With no stance active, the invisible button is expected to be fully clear.
        Run(1);
        Assert.Equal(Color.clear, sprite.color);
        Run(1, KeyCode.Alpha2);
        Assert.Equal(Color.white, sprite.color);
        // Unity's bool conversion of a destroyed object is false, so Assert.True and Assert.False
        // on door check whether it still exists; the player's body leaves it in place.
        Enter2D(control, player.gameObject);
        Assert.True(door);
        // Only the player's orb removes the door.
        Enter2D(control, player.orb);
        Assert.False(door);
    }

    [Fact]
    public void XRayPlane_IsBlackInXRayOnly()
    {
        // The plane comes from the built level and is not made here.
        Image image = Object.FindObjectOfType<XRayPlane>().GetComponent<Image>();
        Run(1, KeyCode.Alpha2);
        Assert.Equal(Color.black, image.color);
        // A released frame followed by Alpha2 again ends x-ray and returns the image to clear.
        Run(1);
        Run(1, KeyCode.Alpha2);
        Assert.Equal(Color.clear, image.color);
    }

    [Fact]
    public void FallingPlatform_FallsForThePlayerAndShowsWhiteInXRay()
    {
        GameObject platform = Make("Platform", "Falling Platform");
        // A distinct colour, so the test proves the platform gets its own colour back after x-ray.
        Color brown = new Color(0.5f, 0.3f, 0.1f, 1);
        platform.AddComponent<SpriteRenderer>().color = brown;
        Rigidbody2D body = platform.AddComponent<Rigidbody2D>();
        body.bodyType = RigidbodyType2D.Static;
        platform.AddComponent<PlatformControl>();
        Run(1, KeyCode.Alpha2);
        Assert.Equal(Color.white, platform.GetComponent<SpriteRenderer>().color);
        Run(1);
        Run(1, KeyCode.Alpha2);
        Assert.Equal(brown, platform.GetComponent<SpriteRenderer>().color);
        // The Collision2D is built from the other object; a rock leaves the platform static, and
        // only the player's contact makes it dynamic.
        platform.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Rock")));
        Assert.Equal(RigidbodyType2D.Static, body.bodyType);
        platform.SendMessage("OnCollisionEnter2D", new Collision2D(player.gameObject));
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
    }

    [Fact]
    public void Mobs_ActivatedMobsReactToXRayAndGravity()
    {
        MobController ghost = Mob("Invisible"), mine = Mob("Mine"), chaser = Mob("Following");
        chaser.followSpeed = 0.5f;
        chaser.sprite = new Sprite();
        // Starting at x=4 with follow speed 0.5, after one gravity frame the chaser is expected at
        // x=2, half the way to the player at the origin.
        chaser.transform.position = new Vector3(4, 0, 0);
        MobActivator activator = Activator(ghost, mine, chaser);
        Run(1);
        Assert.Equal(Color.clear, ghost.GetComponent<SpriteRenderer>().color);
        // Only the mine's alpha is checked, so its RGB is left open.
        Assert.Equal(0f, mine.GetComponent<SpriteRenderer>().color.a);
        // With no stance active, the chaser shows its assigned sprite and its animator stays off.
        Assert.Same(chaser.sprite, chaser.GetComponent<SpriteRenderer>().sprite);
        Assert.False(chaser.animator.enabled);
        Run(1, KeyCode.Alpha2);
        Assert.Equal(Color.white, ghost.GetComponent<SpriteRenderer>().color);
        Assert.Equal(1f, mine.GetComponent<SpriteRenderer>().color.a);
        Run(1);
        Run(1, KeyCode.Alpha1);
        // In gravity stance the chaser turns kinematic and its animator runs.
        Assert.Equal(RigidbodyType2D.Kinematic, chaser.GetComponent<Rigidbody2D>().bodyType);
        Assert.True(chaser.animator.enabled);
        Assert.Equal(2f, chaser.transform.position.x, 3);
    }

    [Fact]
    public void Mobs_StanceEndReturnsTheChaserAndTheSecondColliderSwitchesOff()
    {
        MobController ghost = Mob("Invisible"), chaser = Mob("Following");
        MobActivator activator = Activator(ghost, chaser);
        // Gravity is switched on and then off again, and the chaser is expected back to a dynamic
        // body.
        Run(1, KeyCode.Alpha1);
        Run(1);
        Run(1, KeyCode.Alpha1);
        Assert.Equal(RigidbodyType2D.Dynamic, chaser.GetComponent<Rigidbody2D>().bodyType);
        // The second collider deactivates every mob, so a later x-ray leaves the ghost clear.
        Enter2D(activator, GameObject.Find("Off"));
        Assert.False(ghost.isActive || chaser.isActive);
        Run(1, KeyCode.Alpha2);
        Assert.Equal(Color.clear, ghost.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void BossFight_OrbsHurtAndAttacksFollowOnceTheirWallIsDestroyed()
    {
        Slider slider = Make("Boss Health").AddComponent<Slider>();
        GameObject wallSpawner = Make("Wall Spawner"), mineSpawner = Make("Mine Spawner");
        wallSpawner.transform.position = new Vector3(10, 0, 0);
        mineSpawner.transform.position = new Vector3(10, -3, 0);
        Boss boss = Make("Boss").AddComponent<Boss>();
        boss.healthSlider = slider.gameObject;
        boss.wall = Body("Wall");
        boss.mineWallPrefab = Body("Mine Wall");
        boss.wallSpawner = wallSpawner;
        boss.mineSpawner = mineSpawner;
        boss.wallVelocity = 3;
        DestroyerScript destroyer = Make("Destroyer").AddComponent<DestroyerScript>();
        // One orb hit and one rock contact; after the frame the slider reads 0.96, so only the orb
        // counts.
        Enter2D(boss, player.orb);
        Enter2D(boss, Make("Rock"));
        // Seeding Unity's random generator makes the frame's random draws the same on every run.
        Random.InitState(3);
        Run(1);
        Assert.Equal(0.96f, slider.value, 3);
        // The first wall appears at the wall spawner's x of 10 and moves left at the wall velocity
        // of 3.
        Assert.Equal(10f, boss.mobWall.transform.position.x);
        Assert.Equal(-3f, boss.mobWall.GetComponent<Rigidbody2D>().velocity.x);
        // Each round removes the current wall through the destroyer, the mob wall first and then
        // the mine wall. Two frames later a mine wall is expected at the mine spawner's y of -3,
        // moving left at 3, with attackNumber at 2 in both rounds.
        for (int attack = 0; attack < 2; attack++)
        {
            Run(1);
            Assert.True(boss.isAttacking);
            Enter2D(destroyer, attack == 0 ? boss.mobWall : boss.mineWall);
            Run(2);
            Assert.Equal(2, boss.attackNumber);
            Assert.Equal(-3f, boss.mineWall.transform.position.y);
            Assert.Equal(-3f, boss.mineWall.GetComponent<Rigidbody2D>().velocity.x);
        }
    }

    [Fact]
    public void Destroyer_DestroysWhateverEnters()
    {
        GameObject rock = Make("Rock");
        // The destroyer receives the rock's collider through its trigger.
        Enter2D(Make("Destroyer").AddComponent<DestroyerScript>(), rock);
        Assert.False(rock);
    }

    [Fact]
    public void TutorialSigns_ShowTheirTextWhileThePlayerIsInside()
    {
        GameObject panel = Make("Panel");
        panel.AddComponent<Image>();
        GameObject info = Make("Info");
        info.transform.SetParent(panel.transform);
        Text text = info.AddComponent<Text>();
        text.text = "Welcome";
        // "Sign" keeps the default tag and leaves the text as written; the S2 tag makes its sign
        // put up a text containing '2'.
        GameObject plain = Make("Sign"), second = Make("Sign 2", "S2");
        plain.AddComponent<SignScript1>().info = info;
        second.AddComponent<SignScript1>().info = info;
        Enter2D(plain.GetComponent<SignScript1>(), player.gameObject);
        Assert.Equal("Welcome", text.text);
        Enter2D(second.GetComponent<SignScript1>(), player.gameObject);
        Assert.Contains("'2'", text.text);
        // Entering makes both the panel and the text opaque.
        Assert.Equal(1f, panel.GetComponent<Image>().color.a);
        Assert.Equal(1f, text.color.a);
        // Leaving, sent with the player's collider, fades both back to alpha 0.
        second.SendMessage("OnTriggerExit2D", player.GetComponent<Collider2D>());
        Assert.Equal(0f, panel.GetComponent<Image>().color.a);
        Assert.Equal(0f, text.color.a);
    }

    [Fact]
    public void SimpleMover_WalksAndJumpsAtSpeedFive()
    {
        GameObject mover = Make("Mover");
        Rigidbody2D body = mover.AddComponent<Rigidbody2D>();
        Animator animator = mover.AddComponent<Animator>();
        mover.AddComponent<animationScript>().moveRight = true;
        // 2.5 units in a 0.5 s frame is a speed of 5, and State 1 is expected while walking.
        Run(1, KeyCode.D);
        Assert.Equal(2.5f, mover.transform.position.x, 3);
        Assert.Equal(1, animator.GetInteger("State"));
        Run(1, KeyCode.A);
        Assert.Equal(0f, mover.transform.position.x, 3);
        // W sets the vertical velocity to 5, and the idle frame after it shows State 2.
        Run(1, KeyCode.W);
        Assert.Equal(5f, body.velocity.y);
        Run(1);
        Assert.Equal(2, animator.GetInteger("State"));
    }
}
