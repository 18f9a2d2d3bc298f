// A plain stand-in for Unity: only the members that src/ and example/Scene.cs call.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    public void MovePosition(Vector3 position) => transform.position = position;
}

public class Animator : Component
{
    private readonly Dictionary<string, bool> bools = new();

    public bool GetBool(string name) => bools.GetValueOrDefault(name);
    public void SetBool(string name, bool value) => bools[name] = value;
}

public class Transform
{
    public Vector3 position;
    private float heading;

    /// <summary>
    /// Only a heading about y is kept. Unity's Rotate turns about all three axes, but this stub
    /// ignores the x and z arguments.
    /// </summary>
    public Vector3 forward => new(MathF.Sin(heading), 0f, MathF.Cos(heading));

    // Every caller passes 0 for x and z.
    public void Rotate(float x, float y, float z) => heading += y * MathF.PI / 180f;
}

public class GameObject
{
    public readonly Transform transform = new();
    internal readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string name)
    {
        foreach (var component in components)
            component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public void Set(float x, float y, float z) => this = new(x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public enum KeyCode { A, D, S, W, Space }

public static class Input
{
    private static HashSet<KeyCode> held = new(), before = new();

    public static void SetKeys(KeyCode[] keys) { before = held; held = new(keys); }
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    /// <summary>
    /// Gives -1, 0 or 1 at once, where Unity eases keyboard axes toward their target. Any name
    /// other than Horizontal reads W and S here.
    /// </summary>
    public static float GetAxis(string name) => name == "Horizontal" ? Axis(KeyCode.D, KeyCode.A) : Axis(KeyCode.W, KeyCode.S);

    private static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1f : 0f) - (GetKey(minus) ? 1f : 0f);
}

public static class Time
{
    public static float deltaTime => 0.02f;
}
