// A plain stand-in for the Unity engine, not Unity: only what the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public enum KeyCode
{
    Escape
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
}

public class GameObject
{
    public string name;
    public bool activeSelf { get; private set; } = true;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        SceneManager.GetActiveScene().objects.Add(this);
    }

    /// <summary>
    /// This only sets the flag; Unity would also call OnEnable or OnDisable, which this stub never
    /// does.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Unlike Unity, which calls Awake on the new component at once, this stub calls nothing here,
    /// and Start waits for the next RunFrame.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();
}

public class Component
{
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    bool started;
    readonly List<(IEnumerator routine, float resumeAt)> coroutines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
        }
    }

    // One frame: each behaviour of an active object gets Start once, then Update, then its due coroutines go on.
    public static void RunFrame(float length)
    {
        Time.deltaTime = length * Time.timeScale;
        Time.time += Time.deltaTime;
        var behaviours = SceneManager.GetActiveScene().objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
        foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf))
        {
            if (!behaviour.started)
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            behaviour.Call("Update");
            foreach (var coroutine in behaviour.coroutines.Where(c => c.resumeAt <= Time.time).ToArray())
            {
                behaviour.coroutines.Remove(coroutine);
                behaviour.StartCoroutine(coroutine.routine);
            }
        }
        Input.pressed = null;
    }

    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class Material
{
    readonly Dictionary<string, Vector2> offsets = new();

    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class Renderer : Component
{
    public Material material = new();
}

public static class Time
{
    public static float deltaTime, timeScale = 1f;
    internal static float time;
}

public static class Mathf
{
    public static int FloorToInt(float f) => (int)Math.Floor(f);
}

public static class Input
{
    internal static KeyCode? pressed;

    public static void PressKey(KeyCode key) => pressed = key;

    public static bool GetKeyDown(KeyCode key) => pressed == key;
}

public static class Debug
{
    public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
}

public static class Application
{
    public static event Action quitting;

    /// <summary>
    /// This only raises quitting; unlike a Unity player, the process keeps running until the
    /// start's loop sees the flag and stops reading input.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}
