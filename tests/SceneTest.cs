using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh scene as the example builds it, with its own PlayerPrefs file.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected SceneTest()
    {
        Engine.output = null;
        PlayerPrefs.path = prefs;
        Scene.Build();
    }

    public void Dispose() => File.Delete(prefs);

    protected static GameObject Obj(string name) => Scene.Find(name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static bool Shown(string name) => Obj(name).activeSelf;
    protected static Vector3 At(string name) => Obj(name).transform.position;
    protected static void Frames(int n) => Engine.Run(n);
    protected static int Heard(string line) => Engine.log.Count(l => l == line);

    protected static void Send(string name, string method, string other = null) =>
        Obj(name).SendMessage(method, other == null ? null : Get<Collider2D>(other));

    protected static void Place(string name, float x) => Obj(name).transform.position = new Vector3(x, 0, 0);

    /// <summary>A start after the escort and the guide: the menu closes into the hunt.</summary>
    protected static void Play()
    {
        PlayerPrefs.SetInt("dtyp", 2);
        PlayerPrefs.SetInt("isGuide1", 1);
        Frames(1);
        Send("menu", "Exit");
        Frames(1);
    }

    protected static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.01f, $"expected {expected}, was {actual}");
}
