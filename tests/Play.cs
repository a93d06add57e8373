using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes that the example builds from the scripts (Program.Register), with a fresh run's
/// PlayerPrefs and the static flags that a new start of the game has.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Program.Register();
        PlayerPrefs.DeleteAll();
        GAMEStates.ispauseActive = false;
        Time.timeScale = 1;
        Engine.quit = false;
    }

    /// <summary>Loads the scene and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static GameObject Find(string name) => Engine.Find(name);
    protected static T Find<T>(string name) => Engine.Find(name).GetComponent<T>();
    protected static bool Shown(string name) => Engine.Find(name).activeSelf;
    protected static void Move(string name, float x, float y, float z) => Find(name).transform.position = new Vector3(x, y, z);

    /// <summary>Holds the key for that many frames, then releases it for one.</summary>
    protected static void Key(KeyCode key, int frames = 1)
    {
        Engine.Hold(key);
        Engine.Frame(frames);
        Engine.Release(key);
        Engine.Frame();
    }

    /// <summary>What the play writes: ad lines, opened addresses, logs.</summary>
    protected static string Output(Action play)
    {
        var was = Console.Out;
        var written = new StringWriter();
        Console.SetOut(written);
        try { play(); }
        finally { Console.SetOut(was); }
        return written.ToString();
    }
}
