// Stand-in for the Unity engine: what src/ calls, and the player loop that Time.Run drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    bool destroyed;

    /// <summary>
    /// Marks the object dead at once, so it tests false immediately; Unity destroys it only after
    /// the current frame.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;

    public static implicit operator bool(Object exists) => exists != null && !exists.destroyed;
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();

    public bool activeSelf { get; private set; }

    /// <summary>
    /// Starts inactive, unlike Unity, where a new GameObject is active at once; scripts get no
    /// OnEnable, Start or Update until SetActive(true).
    /// </summary>
    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        activeSelf = value;
        if (enabling)
            foreach (Component c in components.ToArray())
                (c as MonoBehaviour)?.Call("OnEnable");
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    bool started;
    List<(string method, float due)> invokes = new();

    public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.fixedTime + time));

    internal void Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    internal void Frame()
    {
        if (gameObject.activeSelf)
        {
            if (!started)
                Call("Start");
            started = true;
            Call("Update");
        }
        foreach (var invoke in invokes.FindAll(i => Time.fixedTime >= i.due - 0.001f))
        {
            invokes.Remove(invoke);
            Call(invoke.method);
        }
    }
}

public static class Time
{
    public static float timeScale = 1;
    public static float fixedTime;

    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
        {
            fixedTime += 0.02f * timeScale;
            GameObject.all.RemoveAll(o => !o);
            foreach (GameObject o in GameObject.all.ToArray())
                foreach (Component c in o.components.ToArray())
                    (c as MonoBehaviour)?.Frame();
        }
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, int> prefs = new();

    public static bool HasKey(string key) => prefs.ContainsKey(key);
    public static void SetInt(string key, int value) => prefs[key] = value;
    public static int GetInt(string key) => prefs.GetValueOrDefault(key);
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Console.WriteLine("Play " + clip.name);
}

public class RectTransform : Component { }
public class ParticleEmitter : Component { }

public static class Application
{
    public static void OpenURL(string url) => Console.WriteLine("Open " + url);
    public static void Quit() => Console.WriteLine("Quit");
}
