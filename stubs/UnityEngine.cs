/*
 * Stand-in for the Unity engine: only the members the mod calls. Objects live in one scene list
 * that FindObjectsOfType searches; the host moves Time.unscaledTime forward itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Color
{
	public float r, g, b, a;
	public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
	public static Color white => new(1f, 1f, 1f);
	public static Color black => new(0f, 0f, 0f);
}

public struct Color32
{
	public byte r, g, b, a;
	public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public static implicit operator Color(Color32 c) => new(c.r / 255f, c.g / 255f, c.b / 255f) { a = c.a / 255f };
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator -(Vector3 p, Vector3 q) => new(p.x - q.x, p.y - q.y, p.z - q.z);
	public float sqrMagnitude => x * x + y * y + z * z;
	public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}

public static class Time
{
	/// <summary>Seconds since start; set by the host each frame.</summary>
	public static float unscaledTime { get; set; }
}

public class Object
{
	/// <summary>Every component of type T on a game object in the scene.</summary>
	public static T[] FindObjectsOfType<T>() where T : Object =>
		GameObject.Scene.SelectMany(g => g.Components).OfType<T>().ToArray();

	/// <summary>Takes a game object out of the scene (the host's clean-up).</summary>
	public static void Destroy(Object obj) => GameObject.Scene.Remove(obj as GameObject);
}

public sealed class GameObject : Object
{
	internal static readonly List<GameObject> Scene = new();
	internal readonly List<Component> Components = new();
	public Transform transform { get; }

	public GameObject()
	{
		transform = AddComponent<Transform>();
		Scene.Add(this);
	}

	public T GetComponent<T>() where T : Component => Components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		Components.Add(c);
		return c;
	}
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
}

public sealed class Transform : Component
{
	public Vector3 position { get; set; }
}
