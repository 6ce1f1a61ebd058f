// A stand-in for the Unity engine, with no physics and no rendering: what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public static Vector2 up => new() { y = 1 };
    public static Vector2 operator *(Vector2 v, float d) => new() { x = v.x * d, y = v.y * d };
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
}

public struct Quaternion { }
public enum KeyCode { Space }
public class ContextMenuAttribute : Attribute { public ContextMenuAttribute(string itemName) { } }

public class Object
{
    public string name;

    /// <summary>
    /// Removes at once, unlike Unity, which destroys after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);

    /// <summary>
    /// Returns nothing, unlike Unity, which returns the clone.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = (GameObject)original.MemberwiseClone();
        copy.transform = new() { position = position, rotation = rotation };
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        Engine.scene.Add(copy);
    }
}

public class GameObject : Object
{
    public string tag;
    public int layer;
    public bool activeSelf = true;
    internal bool started;
    public Transform transform = new();
    internal List<Component> components = new();

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Also returns inactive objects, and null for unknown tags, unlike Unity, which skips inactive
    /// ones and throws for undefined tags.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(o => o.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public void SendMessage(string methodName, params object[] value)
    {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
        {
            script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, value);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }
public class Transform { public Vector3 position; public Quaternion rotation; }
/// <summary>
/// Velocity never changes on its own here; Unity's Rigidbody2D applies gravity.
/// </summary>
public class Rigidbody2D : Component { public Vector2 velocity; }
public class Collider2D : Component { }
public class Collision2D { public GameObject gameObject; }
public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Input { public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key); }

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Engine
{
    public static List<GameObject> scene = new();
    internal static KeyCode[] keysDown;

    public static void Frame(float deltaTime, params KeyCode[] keys)
    {
        Time.deltaTime = deltaTime;
        keysDown = keys;
        foreach (GameObject gameObject in scene.ToArray().Where(o => scene.Contains(o) && o.activeSelf))
        {
            if (!gameObject.started)
            {
                gameObject.started = true;
                gameObject.SendMessage("Start");
            }
            gameObject.SendMessage("Update");
        }
    }
}
