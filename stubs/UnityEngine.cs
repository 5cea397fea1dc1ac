// Stand-in for the Unity engine: only what AdManager calls; the example plays the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public bool destroyed;

    /// <summary>
    /// Unity destroys at the end of the frame; this stub only sets a flag, at once.
    /// </summary>
    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
    }

    public static void DontDestroyOnLoad(Object obj)
    {
    }
}

public class GameObject : Object
{
    private MonoBehaviour component;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        component = new T { gameObject = this };
        SendMessage("Awake");
        return (T)component;
    }

    public void SendMessage(string methodName)
    {
        if (!destroyed)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;

    public static void print(object message)
    {
        Console.WriteLine(message);
    }
}

public static class PlayerPrefs
{
    private static readonly Dictionary<string, int> ints = new();

    public static int GetInt(string key)
    {
        return ints.GetValueOrDefault(key);
    }

    public static void SetInt(string key, int value)
    {
        ints[key] = value;
    }
}

public static class Time
{
    /// <summary>
    /// Unlike Unity's read-only Time.time, this one is writable.
    /// </summary>
    public static float time;
}
