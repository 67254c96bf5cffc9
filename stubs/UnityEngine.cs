// Stand-in for the Unity engine: what the scripts use, and Engine, which plays the engine's
// frames and fills serialized fields as a scene file does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class Object
{
    /// <summary>
    /// Destroying a Component removes nothing in this stub, unlike Unity, which removes that
    /// component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0f)
    {
        Engine.DestroyTimes[obj] = Time.time + t;
    }
}

public class GameObject : Object
{
    public string name;
    public string tag = "Untagged";
    public GameObject parent;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.Objects.Add(this);
    }

    /// <summary>
    /// No Awake runs here, unlike Unity, which calls Awake inside AddComponent.
    /// </summary>
    public T AddComponent<T>() where T : Component
    {
        var component = Activator.CreateInstance<T>();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public bool TryGetComponent<T>(out T component)
    {
        component = GetComponent<T>();
        return component != null;
    }

    public T GetComponentInChildren<T>() => components.OfType<T>().Concat(Engine.Objects.Where(child => child.parent == this).SelectMany(child => child.components.OfType<T>())).FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(gameObject => gameObject.tag == tag);

    /// <summary>
    /// When no script has the method, nothing happens, unlike Unity's default, which logs an error
    /// when nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
        foreach (var script in components.OfType<MonoBehaviour>())
        {
            Engine.Call(script, methodName, value);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public string tag => gameObject.tag;
    public bool CompareTag(string tag) => gameObject.tag == tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
}

public class Behaviour : Component
{
    public bool enabled { get; set; } = true;
}

public class MonoBehaviour : Behaviour
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Collider2D : Behaviour
{
}

public class CircleCollider2D : Collider2D
{
}

public class SpriteRenderer : Behaviour
{
}

public static class Time
{
    public static float time { get; internal set; }
}

public static class PlayerPrefs
{
    /// <summary>
    /// Prefs are kept only in memory, unlike Unity, which saves them across sessions.
    /// </summary>
    private static readonly Dictionary<string, object> prefs = new();

    public static void SetInt(string key, int value) => prefs[key] = value;
    public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var value) ? (int)value : defaultValue;
    public static void SetString(string key, string value) => prefs[key] = value;
    public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var value) ? (string)value : defaultValue;
    public static void DeleteAll() => prefs.Clear();
}

public static class Engine
{
    public static readonly List<GameObject> Objects = new();
    internal static readonly Dictionary<Object, float> DestroyTimes = new();
    private static readonly HashSet<MonoBehaviour> started = new();

    public static void Step(float step)
    {
        var scripts = Objects.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
        foreach (var script in scripts.Where(started.Add).ToList())
        {
            Call(script, "Start");
        }
        // Disabled scripts get Update too, unlike Unity, which skips it for disabled behaviours.
        foreach (var script in scripts)
        {
            Call(script, "Update");
        }
        Time.time += step;
        Objects.RemoveAll(Due);
    }

    public static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    public static void Reset()
    {
        Objects.Clear();
        DestroyTimes.Clear();
        started.Clear();
        Time.time = 0f;
        PlayerPrefs.DeleteAll();
    }

    internal static void Call(object script, string method, params object[] args)
    {
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
    }

    private static bool Due(GameObject gameObject) => gameObject != null && (DestroyTimes.TryGetValue(gameObject, out var time) && time <= Time.time || Due(gameObject.parent));
}
