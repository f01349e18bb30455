// The start: a short example that does the host's part on the stand-in engine. It makes objects that
// carry the game's scripts, runs frames and hands them the input typed on standard input, one
// command a line, until the input ends. The README lists the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>The engine parts that the scripts look up on their objects.</summary>
    static readonly Type[] Parts =
    {
        typeof(Renderer), typeof(AudioSource), typeof(Collider), typeof(Animation), typeof(TextMesh),
        typeof(GUIText), typeof(GUITexture), typeof(Light), typeof(ParticleEmitter), typeof(Rigidbody),
    };

    /// <summary>
    /// The level last reported, starting from what Application holds at start-up. ReportLevel
    /// compares against it, so each level load is printed once.
    /// </summary>
    static (string name, int index) level = (Application.loadedLevelName, Application.loadedLevel);

    static void Main()
    {
        // Reads until standard input ends, when ReadLine gives null. Each line is one command
        // followed by its arguments.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // RemoveEmptyEntries lets several spaces separate words. A blank or all-space line
            // gives no words and is skipped.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // A missing argument (IndexOutOfRangeException) or a number that fails to parse ends
            // only that command. The error is printed after the line and reading goes on.
            try
            {
                Do(words[0], words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                // Script methods run through MethodInfo.Invoke, which wraps what they throw in a
                // TargetInvocationException, so the inner message is the useful one.
                Console.WriteLine($"{line}: {(e.InnerException ?? e).Message}");
            }
            // Checked after every command, since a click or a key can lead a script to load a
            // level.
            ReportLevel();
        }
    }

    static void Do(string command, string[] args)
    {
        switch (command)
        {
            // add NAME SCRIPT...: the words after the name are script type names.
            case "add": Add(args[0], args.Skip(1)); break;
            case "hover": Send(args[0], "OnMouseEnter"); break;
            case "leave": Send(args[0], "OnMouseExit"); break;
            // A click is the press and then the release, delivered at once with no frame between
            // them.
            case "click": Send(args[0], "OnMouseDown", "OnMouseUp"); break;
            // hold keeps a button down until release and also counts it as pressed on the next
            // frame. key counts only on the next frame, so its effect needs a wait.
            case "hold": Host.Hold(args[0]); break;
            case "release": Host.Release(args[0]); break;
            case "key": Host.Press(args[0]); break;
            // axis NAME VALUE sets what Input.GetAxis returns until it is set again.
            case "axis": Host.SetAxis(args[0], Number(args[1])); break;
            // wait SECONDS [FRAME] runs frames of FRAME seconds, 0.02 by default.
            case "wait": Wait(Number(args[0]), args.Length > 1 ? Number(args[1]) : 0.02f); break;
            case "pref":
                // pref KEY VALUE stores an int. pref KEY prints it, 0 for a key never set.
                if (args.Length > 1) PlayerPrefs.SetInt(args[0], int.Parse(args[1]));
                else Console.WriteLine($"{args[0]} = {PlayerPrefs.GetInt(args[0])}");
                break;
            case "show":
                if (args.Length > 0) Show(args[0]);
                else Console.WriteLine($"level {Level()}, time {Time.time:0.###}, cursor {(Screen.lockCursor ? "locked" : "free")}");
                break;
            default: Console.WriteLine("unknown command: " + command); break;
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Make(string name)
    {
        var go = new GameObject(name);
        // Every object gets all ten engine parts, so a script's renderer, audio or light lookup
        // finds one.
        foreach (var part in Parts) go.AddComponent(part);
        return go;
    }

    /// <summary>An object with the engine parts and the named scripts; unset scene fields get placeholders.</summary>
    static void Add(string name, IEnumerable<string> scripts)
    {
        var go = Make(name);
        foreach (var scriptName in scripts)
        {
            // Scripts are found by full type name in the assembly that defines Pause. Only
            // MonoBehaviour subclasses are accepted.
            var type = typeof(Pause).Assembly.GetType(scriptName);
            if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
            {
                Console.WriteLine("unknown script: " + scriptName);
                continue;
            }
            var script = go.AddComponent(type);
            // Public fields, static ones included, that are still null after the script is built
            // get a placeholder. For a type Placeholder doesn't handle it writes null back, so
            // those fields stay unset.
            foreach (var field in type.GetFields().Where(f => f.GetValue(script) == null))
                field.SetValue(script, Placeholder(name + "." + field.Name, field));
        }
    }

    static object Placeholder(string name, FieldInfo field)
    {
        var type = field.FieldType;
        // Each placeholder is a new world object named OBJECT.FIELD, so show can find it, e.g.
        // door.target for field target on object door.
        if (type == typeof(GameObject)) return Make(name);
        if (type == typeof(Transform)) return Make(name).transform;
        // Make always adds a Light, so this is never null.
        if (type == typeof(Light)) return Make(name).light;
        if (type == typeof(Texture)) return new Texture { name = field.Name };
        if (type == typeof(AudioClip)) return new AudioClip { name = field.Name };
        return null;
    }

    static GameObject Find(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) Console.WriteLine("no object: " + name);
        return go;
    }

    static void Send(string name, params string[] messages)
    {
        var go = Find(name);
        if (go == null) return;
        foreach (var message in messages) go.SendMessage(message);
    }

    static void Wait(float seconds, float frame)
    {
        // Stops half a frame short of the goal, so the count rounds to the nearest whole frame.
        // wait 1 0.3 runs frames at 0, 0.3 and 0.6, because 0.9 is not below 0.85: three frames,
        // 0.9 s. wait 0 runs none.
        for (var passed = 0f; passed < seconds - frame / 2; passed += frame)
        {
            Host.Frame(frame);
            // Reported per frame, so a level loaded mid-wait is printed on the frame that loads
            // it.
            ReportLevel();
        }
    }

    /// <summary>
    /// LoadLevel by index leaves the name null, so the index is shown instead. LoadLevel by name
    /// sets the index to -1 and shows the name.
    /// </summary>
    static string Level() => level.name ?? "index " + level.index;

    static void ReportLevel()
    {
        var now = (Application.loadedLevelName, Application.loadedLevel);
        // Tuple equality compares both the name and the index.
        if (now == level) return;
        level = now;
        Console.WriteLine("loaded level: " + Level());
    }

    /// <summary>What the scripts change on an object.</summary>
    static void Show(string name)
    {
        var go = Find(name);
        if (go == null) return;
        Console.WriteLine($"{go.name}: position {go.transform.position}");
        // The property patterns skip parts the object lacks; objects not built by Make may have
        // none.
        if (go.renderer is { } look)
            Console.WriteLine($"  renderer {(look.enabled ? "shown" : "hidden")}, colour {look.material.color}, texture {look.material.mainTexture?.name ?? "none"}");
        // A TextMesh's text takes precedence over a GUIText's. A line prints only when one of them
        // is not null.
        if ((go.GetComponent<TextMesh>()?.text ?? go.guiText?.text) is { } text) Console.WriteLine("  text " + text);
        if (go.audio is { } audio) Console.WriteLine($"  audio {audio.clip?.name ?? "no clip"}, {(audio.isPlaying ? "playing" : "silent")}");
        if (go.animation is { } animation) Console.WriteLine("  animation " + (animation.playing ?? "none"));
        if (go.light is { } light) Console.WriteLine($"  light {(light.enabled ? "on" : "off")}");
        if (go.collider is { } collider) Console.WriteLine($"  collider {(collider.enabled ? "on" : "off")}");
        // Lists every script with its enabled flag, which Host.Frame checks before sending Update
        // and the other per-frame messages.
        foreach (var script in go.components.OfType<MonoBehaviour>())
            Console.WriteLine($"  {script.GetType().Name} {(script.enabled ? "enabled" : "disabled")}");
    }
}
