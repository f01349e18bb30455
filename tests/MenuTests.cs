using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 1 to 6: the menu buttons, level locks, saved progress, weapon and skin choice, and the menu totals.
/// </summary>
public class MenuTests : Scene
{
    [Fact]
    public void MenuButtonsHighlightThenLoadOrAnimate()
    {
        // Each row gives a button script, the level name expected after a click (null means no
        // load) and the animation expected on the MENU object (null means none is checked).
        var buttons = new (Type script, string level, string animation)[]
        {
            (typeof(Load_Mission_1), "First Mission", null), (typeof(Load_Mission_2), "Second Mission", null),
            (typeof(Load_Mission_3), "Third Mission", null), (typeof(Load_Mission_4), "Fourth Mission", null),
            (typeof(Load_Mission_5), "Fifth Mission", null),
            (typeof(Mission_1_intro), "Mission 1 Intro", null), (typeof(Mission_2_intro), "Mission 2 Intro", null),
            (typeof(Mission_3_intro), "Mission 3 Intro", null), (typeof(Mission_4_intro), "Mission 4 Intro", null),
            (typeof(Mission_5_intro), "Mission 5 Intro", null),
            (typeof(Mission_Select), null, "MenuDownDouble"), (typeof(ReturnCustomization), null, "MenuDown"),
            (typeof(ReturnMissionSelect), null, "MenuDownUp"), (typeof(Mousegoover_playsound), null, null),
        };
        foreach (var (script, level, animation) in buttons)
        {
            Host.Clear();
            // MENU carries the Animation that the rows with an animation check after the click.
            var menu = Make("MENU", typeof(Animation));
            var button = Make("Button", typeof(Renderer), typeof(AudioSource), script);
            // Only some scripts declare Mouse_Go_Over_Sound; for the others GetField gives null
            // and the clip is never set.
            var hoverField = script.GetField("Mouse_Go_Over_Sound");
            var hoverClip = new AudioClip();
            hoverField?.SetValue(button.GetComponent(script), hoverClip);
            // Host.Frame runs Awake and Start only for scripts added since the last frame, so
            // hovering before this frame would meet unstarted scripts.
            Host.Frame(0.02f);

            button.SendMessage("OnMouseEnter");
            Assert.Equal(Color.gray, button.renderer.material.color);
            // Hover sound is expected from scripts that have the sound field, and from
            // Mousegoover_playsound, which has none.
            Assert.Equal(hoverField != null || script == typeof(Mousegoover_playsound), button.audio.isPlaying);
            if (hoverField != null) Assert.Same(hoverClip, button.audio.clip);
            button.SendMessage("OnMouseExit");
            Assert.Equal(Color.white, button.renderer.material.color);
            Click(button);
            // For the animation rows level is null, so the level name must still be the null that
            // Host.Clear left.
            Assert.Equal(level, Application.loadedLevelName);
            // The script name is the failure message, so a failing row shows which button broke.
            if (animation != null) Assert.True(menu.animation.IsPlaying(animation), script.Name);
        }
    }

    [Fact]
    public void SavedLevelsHideTheirLockAndLoadTheirIntro()
    {
        var levels = new[] { typeof(Level1Button), typeof(Level2Button), typeof(Level3Button), typeof(Level4Button), typeof(Level5Button) };
        for (var n = 1; n <= 5; n++)
        {
            Host.Clear();
            // Level 1 gets no save key. Levels 2 to 5 get NewLevel{n}Save = 1, e.g. NewLevel3Save
            // for n = 3.
            if (n > 1) PlayerPrefs.SetInt($"NewLevel{n}Save", 1);
            var overlay = Make($"Level{n}Locked", typeof(Renderer));
            var button = Make("Button", typeof(Renderer), typeof(AudioSource), levels[n - 1]);
            Host.Frame(0.02f);

            // Only the saved levels hide their overlay. Level 1's overlay stays shown, yet its
            // button still loads Mission 1 Intro below.
            Assert.Equal(n == 1, overlay.renderer.enabled);
            Click(button);
            Assert.Equal($"Mission {n} Intro", Application.loadedLevelName);
        }
    }

    [Fact]
    public void LockedLevelKeepsItsOverlayAndIgnoresClicks()
    {
        // NewLevel3Save is never set here, so it reads 0 and level 3 counts as locked.
        var overlay = Make("Level3Locked", typeof(Renderer));
        var button = Make("Button", typeof(Renderer), typeof(AudioSource), typeof(Level3Button));
        Host.Frame(0.02f);

        Click(button);
        Assert.True(overlay.renderer.enabled);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void ProgressScriptsSaveTheirPrefs()
    {
        // One object carries every progress script, so one frame runs all their Start work
        // together.
        Make("Progress", typeof(SaveLevel2), typeof(SaveLevel3), typeof(SaveLevel4), typeof(SaveLevel5), typeof(FirstTimeScript), typeof(UnlockEverything));
        // Clipboard id 3 is expected to save ItemNumber3 as 1 in the loop below.
        Make("Clipboard", typeof(ClipboardsID_Script)).GetComponent<ClipboardsID_Script>().clipBoardIDnumber = 3;
        Host.Frame(0.02f);

        foreach (var key in new[] { "NewLevel2Save", "NewLevel3Save", "NewLevel4Save", "NewLevel5Save", "FirstTime", "MachineGunSelected", "ItemNumber3" })
            Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(10000, PlayerPrefs.GetInt("TotalPoints"));
    }

    [Fact]
    public void FirstTimeDefaultsApplyOnlyOnce()
    {
        // FirstTime already set to 1 means the defaults are skipped, so MachineGunSelected stays
        // at its unset 0 next to the chosen laser.
        PlayerPrefs.SetInt("FirstTime", 1);
        PlayerPrefs.SetInt("LaserGunSelected", 1);
        Make("Progress", typeof(FirstTimeScript));
        Host.Frame(0.02f);

        Assert.Equal(0, PlayerPrefs.GetInt("MachineGunSelected"));
    }

    [Fact]
    public void TickedClipboardIsRemovedAndOpenOneStays()
    {
        // An item stored as 2 is ticked and its clipboard is removed. An item stored as 1 is still
        // open and keeps its object. Neither stored value changes.
        PlayerPrefs.SetInt("ItemNumber1", 2);
        PlayerPrefs.SetInt("ItemNumber2", 1);
        Make("Ticked", typeof(ClipboardsID_Script)).GetComponent<ClipboardsID_Script>().clipBoardIDnumber = 1;
        Make("Open", typeof(ClipboardsID_Script)).GetComponent<ClipboardsID_Script>().clipBoardIDnumber = 2;
        Host.Frame(0.02f);

        Assert.Null(GameObject.Find("Ticked"));
        Assert.NotNull(GameObject.Find("Open"));
        Assert.Equal(2, PlayerPrefs.GetInt("ItemNumber1"));
        Assert.Equal(1, PlayerPrefs.GetInt("ItemNumber2"));
    }

    [Fact]
    public void ResetStartsANewGame()
    {
        foreach (var key in new[] { "NewLevel2Save", "NewLevel3Save", "NewLevel4Save", "NewLevel5Save", "FirstTime", "RocketLauncherSelected" })
            PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.SetInt("TotalKills", 40);
        PlayerPrefs.SetInt("TotalPoints", 5000);
        PlayerPrefs.SetInt("ItemNumber4", 2);
        // Reset is called directly with no frame, so only its own writes show.
        Make("Clipboard", typeof(ClipboardsID_Script)).GetComponent<ClipboardsID_Script>().Reset();

        foreach (var key in new[] { "NewLevel2Save", "NewLevel3Save", "NewLevel4Save", "NewLevel5Save", "FirstTime", "TotalKills", "TotalPoints", "RocketLauncherSelected", "LaserGunSelected" })
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.Equal(1, PlayerPrefs.GetInt("MachineGunSelected"));
        // Items 0 to 4 all read 1 afterwards; ItemNumber4 goes from 2 back to 1.
        for (var i = 0; i < 5; i++) Assert.Equal(1, PlayerPrefs.GetInt("ItemNumber" + i));
    }

    /// <summary>
    /// The order is machine gun, laser, rocket, matching the selected arrays in the table below.
    /// </summary>
    static int[] Guns() => new[] { "MachineGunSelected", "LaserGunSelected", "RocketLauncherSelected" }.Select(PlayerPrefs.GetInt).ToArray();

    [Fact]
    public void WeaponButtonsPreviewAndSelectExactlyOneGun()
    {
        // 3000 points meets both unlock thresholds, 1000 for the laser and 3000 for the rocket, so
        // both lock overlays hide on the first frame.
        PlayerPrefs.SetInt("TotalPoints", 3000);
        var locks = new[] { Make("LockedLaser", typeof(Renderer)), Make("LockedRocket", typeof(Renderer)) };
        var choices = new (Type script, string model, int[] selected)[]
        {
            (typeof(RocketLauncherSelect), "RocketLauncherModel", new[] { 0, 0, 1 }),
            (typeof(LaserGunSelect), "LaserGunModel", new[] { 0, 1, 0 }),
            (typeof(AssultRifleSelect), "AssultRifleModel", new[] { 1, 0, 0 }),
        };
        // Each button is named after its script. The gun models start hidden so that a hover
        // showing them is visible.
        var buttons = choices.Select(c => Make(c.script.Name, typeof(Renderer), c.script)).ToList();
        foreach (var choice in choices) Make(choice.model, typeof(Renderer)).renderer.enabled = false;
        Host.Frame(0.02f);

        Assert.All(locks, l => Assert.False(l.renderer.enabled));
        // The rows go rocket, laser, assault rifle, so each click must also clear the gun picked
        // by the click before: [0,0,1], then [0,1,0], then [1,0,0].
        foreach (var (button, (_, model, selected)) in buttons.Zip(choices))
        {
            button.SendMessage("OnMouseEnter");
            Assert.Equal(Color.green, button.renderer.material.color);
            Assert.True(GameObject.Find(model).renderer.enabled);
            button.SendMessage("OnMouseExit");
            Assert.Equal(Color.white, button.renderer.material.color);
            Assert.False(GameObject.Find(model).renderer.enabled);
            Click(button);
            Assert.Equal(selected, Guns());
        }
    }

    [Fact]
    public void PointsThresholdsLockAndUnlock()
    {
        // Each rule is tried one point below its threshold and exactly at it. Before = the pref
        // that a successful unlock clears. E.g. the laser at 999 leaves LockedLaser shown,
        // LaserGunSelected 0 and MachineGunSelected 1. At 1000 it hides the overlay, sets
        // LaserGunSelected 1 and MachineGunSelected 0.
        var rules = new (Type script, string overlay, int threshold, string chosen, string before)[]
        {
            (typeof(LaserGunSelect), "LockedLaser", 1000, "LaserGunSelected", "MachineGunSelected"),
            (typeof(RocketLauncherSelect), "LockedRocket", 3000, "RocketLauncherSelected", "MachineGunSelected"),
            (typeof(Alien), "LockedAlien", 1500, "AlienUnlocked", "ReconUnlocked"),
        };
        foreach (var (script, overlay, threshold, chosen, before) in rules)
            foreach (var points in new[] { threshold - 1, threshold })
            {
                Host.Clear();
                PlayerPrefs.SetInt("TotalPoints", points);
                PlayerPrefs.SetInt(before, 1);
                var locked = Make(overlay, typeof(Renderer));
                var button = Make("Button", typeof(Renderer), script);
                Host.Frame(0.02f);
                Click(button);

                // The threshold itself counts as unlocked, since the comparison is >=.
                var open = points >= threshold;
                Assert.Equal(!open, locked.renderer.enabled);
                Assert.Equal(open ? 1 : 0, PlayerPrefs.GetInt(chosen));
                Assert.Equal(open ? 0 : 1, PlayerPrefs.GetInt(before));
            }
    }

    /// <summary>
    /// Every public Texture field gets a texture named after the field, so Worn reports which field
    /// the script applied, e.g. alienTexture.
    /// </summary>
    static GameObject Skins(Type script)
    {
        var go = Make(script.Name, script);
        foreach (var field in script.GetFields().Where(f => f.FieldType == typeof(Texture)))
            field.SetValue(go.GetComponent(script), new Texture { name = field.Name });
        return go;
    }

    /// <summary>
    /// Null when the player renderer has no texture.
    /// </summary>
    static string Worn() => GameObject.Find("main_player_lorez").renderer.material.mainTexture?.name;

    [Fact]
    public void ChosenSkinDressesThePlayer()
    {
        // 1500 points meets the alien threshold, so its overlay hides. ConstructionUnlocked is
        // already set, so the construction skin is worn first.
        PlayerPrefs.SetInt("TotalPoints", 1500);
        PlayerPrefs.SetInt("ConstructionUnlocked", 1);
        var locked = Make("LockedAlien", typeof(Renderer));
        Make("main_player_lorez", typeof(Renderer));
        var alien = Make("AlienButton", typeof(Renderer), typeof(Alien));
        var menu = Skins(typeof(SkinsMenu));
        Host.Frame(0.02f);

        Assert.False(locked.renderer.enabled);
        Assert.Equal("constructionTexture", Worn());
        alien.SendMessage("OnMouseEnter");
        Assert.Equal(Color.green, alien.renderer.material.color);
        // The worn texture is checked only after one more frame following the click.
        Click(alien);
        Host.Frame(0.02f);
        Assert.Equal("alienTexture", Worn());
        // Choosing the alien clears the construction unlock, so only one skin stays chosen.
        Assert.Equal(0, PlayerPrefs.GetInt("ConstructionUnlocked"));

        // The menu is gone and the texture is cleared, so the alien skin can come back only from
        // SkinsDetection reading the saved prefs.
        UnityEngine.Object.Destroy(menu);
        GameObject.Find("main_player_lorez").renderer.material.mainTexture = null;
        Skins(typeof(SkinsDetection));
        Host.Frame(0.02f);
        Assert.Equal("alienTexture", Worn());
    }

    [Fact]
    public void SkinPriorityIsConstructionAlienAstronautRecon()
    {
        // With no unlock keys set, the skins menu leaves this starting texture in place.
        Make("main_player_lorez", typeof(Renderer)).renderer.material.mainTexture = new Texture { name = "default" };
        Skins(typeof(SkinsMenu));
        Host.Frame(0.02f);
        Assert.Equal("default", Worn());

        var skins = new[] { "Recon", "Astronaut", "Alien", "Construction" };
        for (var i = 0; i < skins.Length; i++)
        {
            // At step i the first i+1 skins are unlocked, set in reverse so that the order of
            // writing cannot decide the result. E.g. i = 1 unlocks Astronaut and Recon and expects
            // astronautTexture, and i = 3 expects constructionTexture.
            foreach (var skin in skins.Take(i + 1).Reverse()) PlayerPrefs.SetInt(skin + "Unlocked", 1);
            // Only a frame runs between the pref change and the check. The menu, started one frame
            // earlier, must therefore read the unlock keys again on later frames.
            Host.Frame(0.02f);
            Assert.Equal(skins[i].ToLowerInvariant() + "Texture", Worn());
        }
    }

    [Fact]
    public void MenuShowsTotals()
    {
        PlayerPrefs.SetInt("TotalKills", 12);
        PlayerPrefs.SetInt("TotalPoints", 250);
        // Two text objects each for kills and points, in the order the expected array lists them.
        var texts = new[] { "Kills", "Kills2", "Points", "Points2" }.Select(n => Make(n, typeof(TextMesh))).ToList();
        Make("Clipboard", typeof(MenuKillDisplay));
        Host.Frame(0.02f);

        Assert.Equal(new[] { "12", "12", "250", "250" }, texts.Select(t => t.GetComponent<TextMesh>().text));
    }
}
