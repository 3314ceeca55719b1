// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Removes a GameObject from the scene at once and does nothing for a component, whereas Unity
    /// waits until the end of the frame to destroy it and also destroys components.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);

    /// <summary>
    /// This stub ignores the rotation argument, unlike Unity.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var from = (original as Component).gameObject;
        var copy = (GameObject)from.MemberwiseClone();
        var map = new Dictionary<object, object> { [from] = copy };
        copy.components = from.components.Select(c => (Component)(map[c] = c.MemberwiseClone())).ToList();
        foreach (var c in copy.components)
            foreach (var field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (field.GetValue(c) is object value && map.TryGetValue(value, out var link))
                    field.SetValue(c, link);
        copy.transform = new() { position = position };
        GameObject.scene.Add(copy);
        return (T)map[original];
    }
}

public class GameObject : Object
{
    public static List<GameObject> scene = [];
    public List<Component> components = [];
    public string tag;
    public Transform transform = new();
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    /// <summary>
    /// This stub searches only this object's own components, whereas Unity also searches its
    /// children.
    /// </summary>
    public T GetComponentInChildren<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    bool started;

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var all = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        foreach (var b in all.Where(b => !b.started))
        {
            b.started = true;
            b.Call("Start");
        }
        foreach (var b in all.Where(b => GameObject.scene.Contains(b.gameObject)))
            b.Call("Update");
    }

    void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform
{
    public Vector3 position;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    public static int Range(int min, int max) => max <= min ? min : System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public class SerializeField : Attribute { }

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header) { }
}

public class Canvas { }
