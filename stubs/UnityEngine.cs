// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header) { }
}

public class MonoBehaviour
{
    internal GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MeshRenderer : MonoBehaviour
{
    public Material material;
}

public class Material
{
    public string name;
}

public class GameObject
{
    List<MonoBehaviour> components = new();
    public Transform transform;
    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A method name that no component declares is skipped silently here, whereas Unity by default
    /// logs an error when no receiver takes the message.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(component =>
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null));
}

public class Transform : MonoBehaviour
{
    List<Transform> children = new();
    public Vector3 position;
    public N.Quaternion rotation = N.Quaternion.Identity;
    public Vector3 forward => N.Vector3.Transform(Vector3.forward, rotation);
    public void Translate(Vector3 translation) => position += N.Vector3.Transform(translation, rotation);
    public void Rotate(N.Vector3 eulers)
    {
        N.Vector3 radians = eulers * (MathF.PI / 180);
        rotation *= N.Quaternion.CreateFromYawPitchRoll(radians.Y, radians.X, radians.Z);
    }
    /// <summary>
    /// This stub only appends to the new parent's child list, so a child already under another
    /// parent stays listed there too, unlike Unity, which moves it.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
    public IEnumerator<Transform> GetEnumerator() => children.GetEnumerator();
}

public record struct Vector3(float x, float y, float z)
{
    public static N.Vector3 forward => N.Vector3.UnitZ;
    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => N.Vector3.Subtract(a, b);
    public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
    public static Vector3 Slerp(N.Vector3 from, N.Vector3 to, float t)
    {
        t = Math.Clamp(t, 0, 1);
        N.Quaternion turn = N.Quaternion.Normalize(new(N.Vector3.Cross(from, to), from.Length() * to.Length() + N.Vector3.Dot(from, to)));
        return N.Vector3.Transform(from, N.Quaternion.Slerp(N.Quaternion.Identity, turn, t)) * (float.Lerp(from.Length(), to.Length(), t) / from.Length());
    }
}

public static class Quaternion
{
    public static N.Quaternion LookRotation(Vector3 forward) =>
        N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.x, forward.z), -MathF.Asin(N.Vector3.Normalize(forward).Y), 0);
}

public static class Mathf
{
    public static float SmoothStep(float from, float to, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return float.Lerp(from, to, t * t * (3 - 2 * t));
    }
}

public static class Time
{
    public const float deltaTime = 0.02f;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public enum Color { green, blue }

public static class Gizmos
{
    public static Color color;
    /// <summary>
    /// These print a line to the console rather than drawing in the scene view as Unity does.
    /// </summary>
    public static void DrawLine(N.Vector3 from, N.Vector3 to) => Console.WriteLine($"{color} line {from} {to}");
    public static void DrawWireSphere(N.Vector3 center, float radius) => Console.WriteLine($"{color} sphere {center} {radius}");
}
