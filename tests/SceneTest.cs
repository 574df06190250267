using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts from cleared PlayerPrefs and static flags, with no
// scene object left, and opens its scene through the example's layouts.
public abstract class SceneTest
{
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(log);
        Layouts.Register();
        PlayerPrefs.DeleteAll();
        foreach (GameObject o in Engine.objects.ToArray()) UnityEngine.Object.Destroy(o);
        ForgetSettings();
        Engine.quitting = false;
        Opponentspawnpoint.isGameOver = true;
        GlobalPlayerData.Player1Prefab = null;
        lightEnabler.lightAlter = false;
    }

    // As at the next start of the game: Singleton_Cls is made again from PlayerPrefs.
    protected static void ForgetSettings()
    {
        typeof(Singleton_Cls).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    protected static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    protected static string Loaded { get { return Engine.Scenes[Application.loadedLevel].name; } }
    protected static bool On(string name) { return GameObject.Find(name) != null; }
    protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
}
