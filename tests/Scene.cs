using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world and builds what its scene would hold.
/// </summary>
public abstract class Scene
{
    protected Scene() => Host.Clear();

    /// <summary>An object with these engine parts and scripts, as a scene would hold it.</summary>
    protected static GameObject Make(string name, params Type[] parts)
    {
        var go = new GameObject(name);
        foreach (var part in parts) go.AddComponent(part);
        return go;
    }

    /// <summary>Runs frames of 1/16 s (exact in binary) until the seconds have passed.</summary>
    protected static void Run(float seconds)
    {
        for (var i = 0; i < seconds * 16; i++) Host.Frame(1f / 16);
    }

    protected static void Click(GameObject go)
    {
        go.SendMessage("OnMouseDown");
        go.SendMessage("OnMouseUp");
    }
}
