/*
 * Builds a mission scene for each test from bare objects and scripts, then drives it with held or
 * pressed inputs and fixed frames to check the fire scripts, the walker, the pause toggle and the
 * cursor lock. Mission sets the chosen weapon preference and returns the three guns in a fixed
 * order that the tests index into. Gun gives each gun the same clip, rate and effect objects.
 * Shots and Rounds read the results back from the world and from the count text.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 7 to 9: the guns in a mission, walking, pause and the cursor.
/// </summary>
public class MissionTests : Scene
{
    /// <summary>
    /// The fields are assigned through dynamic because the three gun scripts are separate types
    /// with the same field names. With fireRate 0.25 and a 1 s reload, 1/16 s frames put shots
    /// exactly 4 frames apart and make a reload exactly 16 frames long.
    /// </summary>
    static GameObject Gun(string spawn, Type script, Transform bullet)
    {
        var go = Make(spawn, script);
        dynamic gun = go.GetComponent(script);
        gun.bulletPrefab = bullet;
        gun.muzzleFlash = Make(spawn + ".flash", typeof(Renderer));
        gun.muzzleLight = Make(spawn + ".light", typeof(Light)).light;
        gun.reloadSound = Make(spawn + ".reload", typeof(AudioSource));
        gun.bulletGUI = Make(spawn + ".gui", typeof(GUIText));
        gun.fireRate = 0.25f;
        gun.reloadTime = 1f;
        gun.bulletsPerClip = 10;
        return go;
    }

    /// <summary>What the mission scene holds: the three guns, the missile sound and the weapon detection.</summary>
    static Behaviour[] Mission(string selected)
    {
        PlayerPrefs.SetInt(selected, 1);
        var bullet = Make("Bullet", typeof(Rigidbody)).transform;
        Make("MissileSound", typeof(AudioSource));
        Make("Weapons", typeof(WeaponDetection));
        // The tests rely on the order NormalFire, MissileFire, LaserFire: index i matches the i-th
        // preference in the enable test, and indexes 0 and 2 pick the machine gun and the laser
        // elsewhere.
        return new[] { (typeof(NormalFire), "spawnPoint"), (typeof(MissileFire), "missileSpawnPoint"), (typeof(LaserFire), "laserSpawnPoint") }
            .Select(g => (Behaviour)Gun(g.Item2, g.Item1, bullet).GetComponent(g.Item1)).ToArray();
    }

    /// <summary>
    /// Copies made from the object named Bullet are expected under the name Bullet(Clone), so this
    /// counts shots from any gun.
    /// </summary>
    static int Shots() => Host.World.Count(go => go.name == "Bullet(Clone)");

    static string Rounds(string spawn) => GameObject.Find(spawn + ".gui").guiText.text;

    [Fact]
    public void SelectedWeaponAloneIsEnabled()
    {
        var prefs = new[] { "MachineGunSelected", "RocketLauncherSelected", "LaserGunSelected" };
        for (var i = 0; i < prefs.Length; i++)
        {
            Host.Clear();
            var guns = Mission(prefs[i]);
            Host.Frame(0.02f);
            // Only the gun whose preference was set may be enabled; for i = 1 the expected flags
            // are false, true, false.
            Assert.Equal(Enumerable.Range(0, 3).Select(g => g == i), guns.Select(g => g.enabled));
        }
    }

    [Fact]
    public void HeldFireShootsOncePerFireRateAndCountsDown()
    {
        foreach (var (selected, spawn) in new[] { ("MachineGunSelected", "spawnPoint"), ("LaserGunSelected", "laserSpawnPoint") })
        {
            Host.Clear();
            Mission(selected);
            // Turning the spawn 90° about y points its forward along +x, which is why each bullet
            // is expected at y 2 and z 3, with velocity 15 along x and none along z.
            GameObject.Find(spawn).transform.position = new Vector3(1, 2, 3);
            GameObject.Find(spawn).transform.Rotate(0, 90, 0);
            Host.Frame(1f / 16);
            Assert.Equal("10", Rounds(spawn));

            Host.Hold("Fire1");
            Host.Frame(1f / 16);
            Assert.Equal(1, Shots());
            // Flash and light are expected on only in the frame of a shot and off again one frame
            // later.
            Assert.True(GameObject.Find(spawn + ".flash").renderer.enabled && GameObject.Find(spawn + ".light").light.enabled);
            Host.Frame(1f / 16);
            Assert.False(GameObject.Find(spawn + ".flash").renderer.enabled || GameObject.Find(spawn + ".light").light.enabled);

            // These 13 frames make 14 since the first shot, or 0.875 s, so shots fall at 0, 0.25,
            // 0.5 and 0.75 s: four shots and 10 − 4 = 6 rounds.
            Run(0.8125f);
            Assert.Equal(4, Shots());
            Assert.Equal("6", Rounds(spawn));
            foreach (var bullet in Host.World.Where(go => go.name == "Bullet(Clone)"))
            {
                Assert.Equal((2f, 3f), (bullet.transform.position.y, bullet.transform.position.z));
                Assert.True(bullet.transform.position.x >= 1);
                Assert.Equal(15, bullet.rigidbody.velocity.x, 3);
                Assert.Equal(0, bullet.rigidbody.velocity.z, 3);
            }
        }
    }

    [Fact]
    public void EmptyClipAndRKeyReload()
    {
        var gun = (NormalFire)Mission("MachineGunSelected")[0];
        gun.bulletsPerClip = 2;
        Host.Frame(1f / 16);
        Host.Hold("Fire1");
        // Five frames give shots at the first and the fifth, emptying the two-round clip, which
        // starts the reload sound at pitch 2.
        Run(0.3125f);
        Assert.Equal(2, Shots());
        Assert.True(gun.reloadSound.audio.isPlaying);
        Assert.Equal(2, gun.reloadSound.audio.pitch);

        // The reload began with the second shot, so it is still running 15 frames later, and the
        // 16th frame, 1 s on, fires the third shot. The text read in that same frame still shows 2
        // and drops to 1 only after the later half second.
        Run(0.9375f);
        Assert.Equal(2, Shots());
        Host.Frame(1f / 16);
        Assert.Equal(3, Shots());
        Assert.Equal("2", Rounds("spawnPoint"));

        Host.Release("Fire1");
        Run(0.5f);
        Assert.Equal("1", Rounds("spawnPoint"));
        // Pressing r with one round left starts a full 1 s reload, so no shot comes during the
        // next 15 frames of held fire, and the clip reads 2 again afterwards.
        Host.Press("r");
        Host.Frame(1f / 16);
        Host.Hold("Fire1");
        Run(0.9375f);
        Assert.Equal(3, Shots());
        Run(0.125f);
        Assert.Equal(4, Shots());
        Assert.Equal("2", Rounds("spawnPoint"));
    }

    [Fact]
    public void ClipNeverRunsBelowEmptyNorRefillsTwice()
    {
        // The missile gun at index 1 is left out of this test.
        foreach (var (index, selected) in new[] { (0, "MachineGunSelected"), (2, "LaserGunSelected") })
        {
            Host.Clear();
            dynamic gun = Mission(selected)[index];
            gun.bulletsPerClip = 3;
            Host.Frame(1f / 16);
            Host.Hold("Fire1");
            // A one-second hitch has four shots due and three rounds left.
            Host.Frame(1);
            // Only three of the four due shots fire, and the fourth shot comes only from the
            // refilled clip after the 1 s reload.
            Assert.Equal(3, Shots());
            Run(0.875f);
            Assert.Equal(3, Shots());
            Run(0.25f);
            Assert.Equal(4, Shots());

            // r in the frame of a shot: the reload still holds fire for its full time.
            Run(0.125f);
            Host.Press("r");
            Host.Frame(1f / 16);
            // The shot due in the frame of the r press still fires, and the reload still blocks
            // the next 0.875 s.
            Assert.Equal(5, Shots());
            Run(0.875f);
            Assert.Equal(5, Shots());

            // r during the reload starts no second one that refills the clip later.
            Host.Press("r");
            Run(1.25f);
            // After the single reload, three shots empty the refilled clip, giving 5 + 3 = 8
            // shots, and GetBulletsLeft reads 0, so the second r refilled nothing.
            Assert.Equal(8, Shots());
            Assert.Equal(0, gun.GetBulletsLeft());
        }
    }

    [Fact]
    public void MissileFiresOncePerPress()
    {
        Mission("RocketLauncherSelected");
        Host.Frame(1f / 16);
        Host.Hold("Fire1");
        Run(1);
        Assert.Equal(1, Shots());
        Assert.True(GameObject.Find("MissileSound").audio.isPlaying);
        // A full second of held fire still gives one shot and spends one round: 10 − 1 = 9.
        Assert.Equal("9", Rounds("missileSpawnPoint"));

        Host.Release("Fire1");
        // A release followed by a new hold, with no frame between them, is expected to count as a
        // fresh press.
        Host.Hold("Fire1");
        Run(1);
        Assert.Equal(2, Shots());
    }

    [Fact]
    public void NoGunFiresWhileTimeIsScaled()
    {
        foreach (var selected in new[] { "MachineGunSelected", "RocketLauncherSelected", "LaserGunSelected" })
        {
            Host.Clear();
            Mission(selected);
            Host.Frame(1f / 16);
            // The scale is set after the first frame, so setup runs at normal time and only firing
            // is checked under zero scale.
            Time.timeScale = 0;
            Host.Hold("Fire1");
            Run(1);
            Assert.Equal(0, Shots());
        }
    }

    [Fact]
    public void WalkerFallsLandsWalksAndJumps()
    {
        var walker = Make("Player", typeof(FPSWalker));
        walker.transform.position = new Vector3(0, 1, 0);
        Run(1);
        // From y 1, the walker must fall and rest exactly on 0 within 1 s.
        Assert.Equal(0, walker.transform.position.y);

        Host.SetAxis("Horizontal", 1);
        Run(0.5f);
        // Moving 3 units in half a second at full axis means 6 units per second.
        Assert.Equal(3, walker.transform.position.x, 3);

        Host.SetAxis("Horizontal", 0);
        Host.Hold("Jump");
        Host.Frame(1f / 16);
        Host.Release("Jump");
        Run(0.25f);
        // Jump is held for a single frame; 0.25 s later the walker must be above 1, and one more
        // second must bring it back to exactly 0.
        Assert.True(walker.transform.position.y > 1);
        Run(1);
        Assert.Equal(0, walker.transform.position.y);
    }

    [Fact]
    public void WalkerJumpsOnlyFromTheGround()
    {
        var walker = Make("Player", typeof(FPSWalker));
        walker.transform.position = new Vector3(0, 5, 0);
        Host.Hold("Jump");
        // Starting 5 up with Jump held, each frame must end strictly lower than the last until y
        // reaches 0, so a held jump never lifts a walker that is in the air.
        for (var last = 5f; walker.transform.position.y > 0; last = walker.transform.position.y)
        {
            Host.Frame(1f / 16);
            Assert.True(walker.transform.position.y < last);
        }
    }

    [Fact]
    public void EscapeTogglesQuitAndCursorStaysLocked()
    {
        var quit = Make("QUIT", typeof(TextMesh), typeof(Renderer), typeof(Collider));
        Make("Pauser", typeof(Pause), typeof(Lock_Cursor));
        Host.Frame(0.02f);
        // The first frame must hide QUIT, disable its collider and lock the cursor.
        Assert.False(quit.renderer.enabled || quit.collider.enabled);
        Assert.True(Screen.lockCursor);

        Host.Press("escape");
        // Two frames are allowed after escape before QUIT must be shown; after a second escape it
        // must be hidden again within one frame.
        Host.Frame(0.02f);
        Host.Frame(0.02f);
        Assert.True(quit.renderer.enabled && quit.collider.enabled);
        Host.Press("escape");
        Host.Frame(0.02f);
        Assert.False(quit.renderer.enabled || quit.collider.enabled);

        Screen.lockCursor = false;
        // A cursor unlocked from outside must be locked again by the next frame.
        Host.Frame(0.02f);
        Assert.True(Screen.lockCursor);
    }
}
