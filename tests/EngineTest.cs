using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and types its run into the host, as a player would.</summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Engine.Clear();
        Engine.Log.Clear();
        Engine.now = 0;
        PlayerPrefs.DeleteAll();
        AudioListener.pause = false;
        AudioListener.volume = 1;
        Time.timeScale = 1;
        SystemInfo.supportsImageEffects = true;
        MenuForStaticImage.isQuit = false;
        PlayerFire3.isLevel4Cleared = false;
        Share.jObject = null;
    }

    /// <summary>Host commands separated by ';'.</summary>
    protected static void Run(string commands)
    {
        foreach (var line in commands.Split(';')) Host.Execute(line);
    }

    protected static bool Logged(string line) => Engine.Log.Contains(line);
    protected static int Count(string line) => Engine.Log.Count(l => l == line);
    protected static bool Shows(string texture) => Engine.Drawing.Any(d => d.texture && d.texture.name == texture);
    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
