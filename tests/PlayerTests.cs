/*
 * Builds the player through Level2D.Build and drives it with held keys over half-second frames.
 * The shorthand properties read back its body, audio clip, animator state and up direction.
 * Walking, jumping, the four wave stances, damage and death, level exits and the follow camera are
 * each checked against exact numbers. Walking covers 2 units a frame, which is 4 units per second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The 2D player: PlayerMove as Level2D joins it, and the camera that follows it.
public class PlayerTests : SceneTest
{
    readonly PlayerMove player;
    Rigidbody2D Body => player.GetComponent<Rigidbody2D>();
    AudioSource Audio => player.GetComponent<AudioSource>();
    int State => player.GetComponent<Animator>().GetInteger("State");
    /// <summary>
    /// The world y of the player's local up: 1 when upright and -1 when flipped by the gravity
    /// stance.
    /// </summary>
    float Up => (player.transform.rotation * new Vector3(0, 1, 0)).y;

    public PlayerTests() => player = Level2D.Build();

    /// <summary>
    /// Delivers OnCollisionEnter2D directly, with a Collision2D built from the other object.
    /// </summary>
    void Hit(GameObject other) => player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));

    [Fact]
    public void WalkAndJump_MovesTurnsAndJumpsAfterTwoGroundedFrames()
    {
        Run(1, KeyCode.D);
        Assert.Equal(2f, player.transform.position.x, 3);
        Assert.Equal(1, State);
        Run(1, KeyCode.A);
        Assert.Equal(0f, player.transform.position.x, 3);
        // Walking left turns the player to a y rotation of 180 and clears moveRight.
        Assert.Equal(180f, player.transform.eulerAngles.y, 3);
        Assert.False(player.moveRight);
        // By the third frame the player has been grounded for two frames, so W gives an upward
        // velocity of 6 and plays the jump clip.
        Run(1, KeyCode.W);
        Assert.Equal(6f, Body.velocity.y);
        Assert.Same(player.jumpSound, Audio.clip);
        Run(1);
        Assert.Equal(2, State);
    }

    [Fact]
    public void WalkAndJump_NoJumpBeforeTwoGroundedFramesOrWhileAirborne()
    {
        Run(1, KeyCode.W);
        Assert.Equal(0f, Body.velocity.y);
        // Falling at -2 counts as airborne, so two W frames leave the velocity as it was set.
        Body.velocity = new Vector2(0, -2);
        Run(2, KeyCode.W);
        Assert.Equal(-2f, Body.velocity.y);
    }

    [Fact]
    public void WaveStances_EachKeySwitchesItsStanceAndPlaysItsClip()
    {
        Run(1, KeyCode.Alpha1);
        Assert.Equal("gravity", player.waveStance);
        Assert.Equal(-1f, Body.gravityScale);
        // Gravity flips both the gravity scale and the player's up direction to -1.
        Assert.Equal(-1f, Up, 3);
        Assert.Same(player.gravitySound, Audio.clip);
        Run(1);
        Run(1, KeyCode.Alpha1);
        Assert.Null(player.waveStance);
        Assert.Equal(1f, Up, 3);
        Assert.Equal(1f, Body.gravityScale);
        Run(1, KeyCode.Alpha2);
        Assert.Equal("x-ray", player.waveStance);
        Assert.Same(player.xraySound, Audio.clip);
        Run(1, KeyCode.Alpha3);
        Assert.Equal("radiation", player.waveStance);
        // Radiation raises the speed to 7.
        Assert.Equal(7f, player.speed);
        Assert.Same(player.radiationSound, Audio.clip);
        Run(1, KeyCode.Alpha4);
        Assert.Equal("electricity", player.waveStance);
        Assert.Same(player.electricitySound, Audio.clip);
        // Electricity launches an orb clone moving right at 10.
        Assert.Equal(10f, GameObject.Find("Orb(Clone)").GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void WaveStances_GravityBlocksWalkingUntilACollisionAndJumpsDown()
    {
        Run(1, KeyCode.Alpha1);
        // In gravity stance walking stays blocked until a collision; after it, walking works and a
        // jump goes down at -6.
        Run(1, KeyCode.D);
        Assert.Equal(0f, player.transform.position.x, 3);
        Hit(Make("Ground"));
        Run(1, KeyCode.D);
        Assert.Equal(2f, player.transform.position.x, 3);
        Run(1, KeyCode.W);
        Assert.Equal(-6f, Body.velocity.y);
    }

    [Fact]
    public void WaveStances_RadiationBoostAndDrainEndWithTheStance()
    {
        Run(1, KeyCode.Alpha3);
        Run(1);
        // One frame in radiation takes health from 100 to 95, and a walk frame then covers 7 × 0.5
        // = 3.5 units.
        Assert.Equal(95, player.health);
        Run(1, KeyCode.D);
        Assert.Equal(3.5f, player.transform.position.x, 3);
        Run(1, KeyCode.Alpha3);
        Run(2);
        // Once the stance ends, health stops draining and a walk frame covers 2 units again: 3.5 +
        // 2 = 5.5.
        Assert.Equal(95, player.health);
        Run(1, KeyCode.D);
        Assert.Equal(5.5f, player.transform.position.x, 3);
    }

    [Fact]
    public void WaveStances_ElectricityIgnoresKeysUntilItsTimeIsUp()
    {
        Run(1, KeyCode.Alpha4);
        // In the frame after Alpha4, D is ignored and no stance shows; one frame later, walking
        // works again.
        Run(1, KeyCode.D);
        Assert.Equal(0f, player.transform.position.x, 3);
        Assert.Null(player.waveStance);
        Run(1);
        Run(1, KeyCode.D);
        Assert.Equal(2f, player.transform.position.x, 3);
    }

    [Fact]
    public void HealthAndDeath_MobHitsShowAndDeathPlatformReloadsTheScene()
    {
        GameObject mob = Make("Slime");
        mob.transform.position = new Vector3(1, 0, 0);
        mob.AddComponent<MobController>().damageDealt = 30;
        Run(1);
        Hit(mob);
        // The mob sits at x=1, right of the player at 0, so the hit pushes the player left at -2
        // and up at 4.
        Assert.Equal(-2f, Body.velocity.x);
        Assert.Equal(4f, Body.velocity.y);
        Assert.Same(player.damageSound, Audio.clip);
        Run(1);
        // After a frame the UI shows 100 − 30 = 70 as text and 0.7 on the slider.
        Assert.Equal("70/100", GameObject.Find("Health Text").GetComponent<Text>().text);
        Assert.Equal(0.7f, GameObject.Find("Health Slider").GetComponent<Slider>().value, 3);

        Body.velocity = new Vector2(0, 0);
        // A Death Platform trigger plays the death clip, starts the fade-out and sets State 3; the
        // player lasts one more frame, then is gone with Menu active.
        Enter2D(player, Make("Lava", "Death Platform"));
        Run(1);
        Assert.Same(player.deathSound, Audio.clip);
        Assert.True(GameObject.Find("Fade Out").GetComponent<Animator>().enabled);
        Assert.Equal(3, State);
        Run(1);
        Assert.True(player);
        Run(1);
        Assert.False(player);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HealthAndDeath_HealthStaysIn0To100AndAnOverkillDiesWithOneSound()
    {
        player.health = 150;
        Run(1);
        // Health above 100 is pulled back to 100 after a frame.
        Assert.Equal(100, player.health);
        player.health = 20;
        GameObject mob = Make("Slime");
        mob.AddComponent<MobController>().damageDealt = 30;
        Hit(mob);
        Body.velocity = new Vector2(0, 0);
        Run(1);
        // A 30-damage hit at 20 health ends at 0, not -10.
        Assert.Equal(0, player.health);
        Assert.Same(player.deathSound, Audio.clip);
        // Clearing the clip and running another frame checks that the death sound does not play a
        // second time.
        Audio.clip = null;
        Run(1);
        Assert.Null(Audio.clip);
    }

    [Fact]
    public void LevelExit_LevelPassMineAndEscape()
    {
        GameObject mine = Make("Mine", "Mine");
        Run(1);
        Hit(mine);
        // Touching a Mine-tagged object removes it.
        Assert.False(mine);
        Hit(Make("Exit", "LevelPass"));
        // A LevelPass contact loads build index 1 after a frame and takes the player with the old
        // scene.
        Run(1);
        Assert.Equal(1, ActiveIndex);
        Assert.False(player);
        Level2D.Build();
        // A new player in the loaded level returns to index 0 on Escape.
        Run(1, KeyCode.Escape);
        Assert.Equal(0, ActiveIndex);
    }

    [Fact]
    public void CameraFollow_EasesAheadOfThePlayerAndBelowInGravity()
    {
        Transform camera = GameObject.Find("Main Camera").transform;
        Run(1);
        // After one frame the camera sits at (1, 0.5, -1), while the player faces right at the
        // origin.
        Assert.Equal(1f, camera.position.x, 3);
        Assert.Equal(0.5f, camera.position.y, 3);
        Assert.Equal(-1f, camera.position.z, 3);
        Run(1, KeyCode.A);
        Assert.Equal(-1.5f, camera.position.x, 3);
        Run(1, KeyCode.Alpha1);
        Run(4);
        // A few frames in gravity stance pull the camera below y = -0.9.
        Assert.True(camera.position.y < -0.9f);
    }
}
