// Stand-in for the Unity engine (UnityEngine): the player loop, time, scenes, prefs and the log.
// Frame runs one frame: Awake and OnEnable of new scripts, Start, Update, then due Invokes and Destroys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class PlayerLoop
{
    internal static readonly List<GameObject> objects = new ();
    internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new ();
    internal static readonly List<(Object target, float at)> destroys = new ();

    internal static List<T> Components<T> () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().ToList ();

    public static void Frame (float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        for (List<MonoBehaviour> fresh; (fresh = Components<MonoBehaviour> ().FindAll (b => !b.awoken)).Count > 0;)
            foreach (var script in fresh)
                if (script != null && script.gameObject.activeInHierarchy) {
                    script.awoken = true;
                    script.Send ("Awake");
                    script.Send ("OnEnable");
                }
        foreach (var script in Components<MonoBehaviour> ().FindAll (b => !b.started))
            if (script.Runs) {
                script.started = true;
                script.Send ("Start");
            }
        foreach (var script in Components<MonoBehaviour> ().FindAll (b => b.started))
            if (script.Runs) script.Send ("Update");
        foreach (var due in invokes.FindAll (i => i.at <= Time.time))
            if (invokes.Remove (due) && due.target != null) due.target.Send (due.method);
        foreach (var due in destroys.FindAll (d => d.at <= Time.time))
            if (destroys.Remove (due) && due.target != null) Object.Destroy (due.target);
    }
}

public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float time { get; internal set; }
    public static float timeScale = 1;
}

public static class Application
{
    public static string loadedLevelName { get; private set; }

    public static void LoadLevel (string name)
    {
        PlayerLoop.objects.ToList ().ForEach (o => Object.Destroy (o));
        PlayerLoop.invokes.Clear ();
        PlayerLoop.destroys.Clear ();
        loadedLevelName = name;
    }
}

// Kept in memory for the life of the process.
public static class PlayerPrefs
{
    static readonly Dictionary<string, object> prefs = new ();

    public static int GetInt (string key) => prefs.TryGetValue (key, out var value) ? (int)value : 0;
    public static void SetInt (string key, int value) => prefs [key] = value;
    public static string GetString (string key) => prefs.TryGetValue (key, out var value) ? (string)value : "";
    public static void SetString (string key, string value) => prefs [key] = value;
    public static void Save () { }
    public static void DeleteAll () => prefs.Clear ();
}

public static class Debug
{
    public static void Log (object message) => Console.WriteLine (message);
    public static void DrawRay (Vector3 start, Vector3 dir, Color color, float duration) { }
}

public static class Mathf
{
    public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp (t, 0f, 1f);
}
