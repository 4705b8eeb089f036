// A plain stand-in for the Unity engine, so that the scripts build and run here.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Here only null counts as false, while Unity also treats a destroyed object as false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
}

public class GameObject : Object
{
    List<Component> components = new();

    public GameObject() => AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}

public class Component : Object
{
    internal GameObject gameObject;
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Rigidbody : Component { public bool freezeRotation; }
public class Texture : Object { }
public class GUITexture : Component { public Rect pixelInset; public Color color; public Texture texture; }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 eulerAngles => rotation.angles;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Rect { public float x, y, width, height; }
public struct Color { public float r, g, b, a; }

public struct Quaternion
{
    internal Vector3 angles;

    public static Quaternion Euler(float x, float y, float z) => new() { angles = new(x, y, z) };

    // Degrees, about Z, then X, then Y, as CreateFromYawPitchRoll composes.
    public static Vector3 operator *(Quaternion rotation, Vector3 v)
    {
        float r = MathF.PI / 180;
        N.Quaternion q = N.Quaternion.CreateFromYawPitchRoll(rotation.angles.y * r, rotation.angles.x * r, rotation.angles.z * r);
        N.Vector3 t = N.Vector3.Transform(new(v.x, v.y, v.z), q);
        return new Vector3(t.X, t.Y, t.Z);
    }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Input
{
    public static Vector3 mousePosition;
    public static HashSet<int> buttons = new();
    public static Dictionary<string, float> axes = new();
    public static bool GetMouseButton(int button) => buttons.Contains(button);
    /// <summary>
    /// An axis that was never set gives 0 here, while Unity throws an ArgumentException for an
    /// undefined axis.
    /// </summary>
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
}

public static class Screen { public static int width, height; }
public static class Cursor { public static bool visible = true; }
/// <summary>
/// timeScale starts at 0 here, while Unity defaults it to 1.
/// </summary>
public static class Time { public static float time, deltaTime, timeScale; }

public static class Application
{
    public static int loadedLevel;
    public static void LoadLevel(int index) => loadedLevel = index;
}
