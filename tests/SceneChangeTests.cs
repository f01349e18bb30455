/*
 * Tests the fade-and-load helper, the timer scripts that load a named level, the loading text, and
 * the timed destroy and particle scripts. Each test runs 1/16 s frames and checks the loaded
 * level, the objects in the world and their state. Each timer case restarts from an empty world,
 * and Debris builds a parent with one child to show whether children outlive their parent.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 10 to 12: fades and timed scene changes, the loading screen and timed clean-up.
/// </summary>
public class SceneChangeTests : Scene
{
    [Fact]
    public void FadeLoadsTheLevelBetweenTwoFades()
    {
        Make("Scenery");
        LevelLoadFade.FadeAndLoadLevel("Menu", Color.green, 2);
        var fade = GameObject.Find("Fade");
        var texture = fade.guiTexture.texture;
        Run(0.5f);
        // Each fade lasts 2 s, so after 0.5 s the alpha is 0.5 / 2 = 0.25.
        Assert.Equal(0.25f, fade.guiTexture.color.a, 3);

        Run(1.75f);
        // At 2.25 s the level has changed and the old scenery is gone, while the same Fade object
        // lives on into the new level.
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Scenery"));
        Assert.Same(fade, GameObject.Find("Fade"));
        Run(1.875f);
        // The fade-out reaches alpha 0 by 4.125 s, but the object stays until 4.5 s, when both it
        // and its own texture are destroyed. The texture is checked with == so that a destroyed
        // engine object counts as null.
        Assert.Equal(0, fade.guiTexture.color.a);
        Assert.Same(fade, GameObject.Find("Fade"));

        Run(0.375f);
        Assert.Null(GameObject.Find("Fade"));
        Assert.True(texture == null);
    }

    [Fact]
    public void FadeByIndexKeepsTheCallersTextureAndNullFadesWhite()
    {
        var texture = new Texture2D(1, 1);
        // A texture passed in by the caller must survive the fade, while a null colour gets a made
        // white texture instead.
        LevelLoadFade.FadeAndLoadLevel(2, texture, 0.5f);
        Run(2);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Null(GameObject.Find("Fade"));
        Assert.False(texture == null);

        LevelLoadFade.FadeAndLoadLevel("Menu", null, 0.5f);
        Assert.Equal(Color.white, ((Texture2D)GameObject.Find("Fade").guiTexture.texture).GetPixel(0, 0));
    }

    /// <summary>
    /// Each timer script, the seconds it waits and the level it must load.
    /// </summary>
    static readonly (Type script, float seconds, string level)[] Timers =
    {
        (typeof(Mission3Complete), 10, "Mission 3 Complete"),
        (typeof(LastExplosionTimer), 1.5f, "Mission 5 Complete"),
        (typeof(ShieldGoOutTimer), 1.5f, "Shield Go Out"),
    };

    [Fact]
    public void TimersLoadTheirLevelOnceTheirTimeHasPassed()
    {
        foreach (var (script, seconds, level) in Timers)
        {
            Host.Clear();
            Make("Timer", script);
            Run(seconds);
            // Nothing may load at exactly the given seconds, and the level must load within the
            // next two frames.
            Assert.Null(Application.loadedLevelName);
            Run(0.125f);
            Assert.Equal(level, Application.loadedLevelName);
        }
    }

    [Fact]
    public void TimersStallWhileTimeIsStopped()
    {
        foreach (var (script, seconds, level) in Timers)
        {
            Host.Clear();
            Time.timeScale = 0;
            Make("Timer", script);
            // At time scale 0 the timers must not advance even over twice their time; once the
            // scale is 1, they must load within 0.125 s of their full time.
            Run(seconds * 2);
            Assert.Null(Application.loadedLevelName);
            Time.timeScale = 1;
            Run(seconds + 0.125f);
            Assert.Equal(level, Application.loadedLevelName);
        }
    }

    [Fact]
    public void LoadingScreenShowsProgressThenEscape()
    {
        PlayerPrefs.SetInt("IsLoaded", 1);
        var text = Make("LoadingText", typeof(TextMesh)).GetComponent<TextMesh>();
        var escape = Make("Escape", typeof(Renderer)).renderer;
        escape.enabled = false;
        Make("Loader", typeof(LoadingText));
        Host.SetStreamProgress("Menu", 0.42f);
        Host.Frame(0.02f);
        // Progress 0.42 shows as 42, clears IsLoaded and keeps Escape hidden; at 1 the text reads
        // 100, IsLoaded is set back to 1 and Escape appears.
        Assert.Equal(("42", 0, false), (text.text, PlayerPrefs.GetInt("IsLoaded"), escape.enabled));

        Host.SetStreamProgress("Menu", 1);
        Host.Frame(0.02f);
        Assert.Equal(("100", 1, true), (text.text, PlayerPrefs.GetInt("IsLoaded"), escape.enabled));
    }

    static GameObject Debris(Type script, bool detachChildren)
    {
        // detachChildren is set through dynamic because the two destructor scripts are separate
        // types.
        var parent = Make("Debris", script);
        ((dynamic)parent.GetComponent(script)).detachChildren = detachChildren;
        Make("Piece").transform.parent = parent.transform;
        return parent;
    }

    [Fact]
    public void CleanUpRunsOnTime()
    {
        Debris(typeof(TimedObjectDestructor), true);
        var smoke = Make("Smoke", typeof(ParticleEmitter), typeof(ParticleDisableOverTime));
        // Debris must disappear between 0.9375 and 1.0625 s, and with detachChildren on it must
        // leave Piece behind.
        Run(0.9375f);
        Assert.NotNull(GameObject.Find("Debris"));
        Run(0.125f);
        Assert.Null(GameObject.Find("Debris"));
        Assert.NotNull(GameObject.Find("Piece"));

        Run(0.9375f);
        // Emission must stop between 2 and 2.125 s, and Smoke itself must be removed between 5 and
        // 5.25 s.
        Assert.True(smoke.particleEmitter.emit);
        Run(0.125f);
        Assert.False(smoke.particleEmitter.emit);
        Run(2.875f);
        Assert.NotNull(GameObject.Find("Smoke"));
        Run(0.25f);
        Assert.Null(GameObject.Find("Smoke"));
    }

    [Fact]
    public void ChildrenGoWithTheirObjectUnlessDetached()
    {
        // Both the plain destructor with detachChildren off and the bullet destructor with it on
        // are expected to take Piece with them.
        foreach (var (script, detachChildren) in new[] { (typeof(TimedObjectDestructor), false), (typeof(TimedObjectDestructorBullet), true) })
        {
            Host.Clear();
            Debris(script, detachChildren);
            Run(1.125f);
            Assert.Null(GameObject.Find("Debris"));
            Assert.Null(GameObject.Find("Piece"));
        }
    }
}
