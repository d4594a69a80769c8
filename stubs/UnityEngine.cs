// A plain stand-in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    bool destroyed;

    // Destroyed objects get no more messages and read as false.
    public static void Destroy(Object obj)
    {
        // Unity delays destruction until the end of the frame and destroys a GameObject's
        // components with it; this stub takes effect at once, so later components stop getting the
        // message that is being sent.
        obj.destroyed = true;
    }

    public static implicit operator bool(Object obj)
    {
        return obj != null && !obj.destroyed;
    }
}

public class Component : Object
{
}

public class MonoBehaviour : Component
{
}

public class GameObject : Object
{
    public string tag;
    List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.Find(c => c is T) as T;
    }

    // As the engine does, private methods included.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in components)
        {
            var method = c.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Unity's SendMessage by default logs an error when no component has the method; this
            // stub then does nothing.
            if (this && method != null)
            {
                method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }
}

public struct Vector2
{
    public float x;
    public float y;

    public static Vector2 right => new Vector2 { x = 1 };
    public static Vector2 left => new Vector2 { x = -1 };
    public static Vector2 up => new Vector2 { y = 1 };

    public static Vector2 operator *(Vector2 v, float d)
    {
        return new Vector2 { x = v.x * d, y = v.y * d };
    }
}

public enum ForceMode2D
{
    Impulse
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // A body of unit mass.
    public void AddForce(Vector2 force, ForceMode2D mode)
    {
        velocity.x += force.x;
        velocity.y += force.y;
    }
}

public class Collision2D
{
    public GameObject gameObject;
}

public class Collider2D : Component
{
    public bool enabled = true;
}

public class CircleCollider2D : Collider2D
{
}

public class PolygonCollider2D : Collider2D
{
}

// A blank placeholder.
public class Sprite : Object
{
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public class ParticleSystem : Component
{
    public bool isPlaying;

    public void Play()
    {
        isPlaying = true;
    }
}

public enum KeyCode
{
    Space, A, D, Alpha1, Alpha2, Alpha3
}

public static class Input
{
    static HashSet<KeyCode> held = new HashSet<KeyCode>();
    static HashSet<KeyCode> before = new HashSet<KeyCode>();

    public static void Hold(IEnumerable<KeyCode> keys)
    {
        before = held;
        held = new HashSet<KeyCode>(keys);
    }

    public static bool GetKey(KeyCode key)
    {
        return held.Contains(key);
    }

    public static bool GetKeyDown(KeyCode key)
    {
        return held.Contains(key) && !before.Contains(key);
    }
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}
