// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// scripts in src/ call, plus the engine's part of one frame (Engine.Frame).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}
		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
		// The engine's order: roll about z, then pitch about x (-90..90), then yaw about y.
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * new Vector3(0, 0, 1), r = this * Vector3.right, u = this * Vector3.up;
				return new Vector3(Degrees(Math.Asin(-f.y)), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
		}
	}

	public class Object
	{
		internal bool destroyed;
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		/// <summary>
		/// Only a GameObject can be copied here, since the cast throws on anything else, unlike
		/// Unity, which also takes a component and returns the matching one on the copy.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var copy = new GameObject();
			copy.components.Clear();
			foreach (var c in ((GameObject)original).components)
			{
				var n = (Component)c.MemberwiseClone();
				n.gameObject = copy;
				copy.components.Add(n);
			}
			return copy;
		}
		/// <summary>
		/// The object goes at once here, and a destroyed component stays on its GameObject, whereas
		/// Unity removes it only after the current update loop and takes a destroyed component off
		/// its object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public GameObject() { AddComponent<Transform>(); Engine.objects.Add(this); }
		public Transform transform => GetComponent<Transform>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
		public Vector3 forward => localRotation * new Vector3(0, 0, 1);
		// Turns about the axis in the object's own frame.
		public void Rotate(Vector3 axis, float degrees)
		{
			double half = degrees * Math.PI / 360, s = Math.Sin(half);
			localRotation *= new Quaternion((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos(half));
		}
	}

	public class Rigidbody : Component { public Vector3 velocity; public bool useGravity = true; }
	public class MeshCollider : Component { public bool enabled = true; }
	public class Collision { }
	/// <summary>
	/// Gives the first camera in the scene with no tag check, unlike Unity, which looks for an
	/// enabled camera tagged MainCamera.
	/// </summary>
	public class Camera : Component { public static Camera main => Engine.objects.SelectMany(o => o.components).OfType<Camera>().FirstOrDefault(); }

	public static class Input
	{
		internal static List<string> held = new List<string>(), down = new List<string>();
		/// <summary>
		/// An unknown key name simply gives false here, unlike Unity, which throws an
		/// ArgumentException.
		/// </summary>
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => down.Contains(name);
	}

	public static class Time { public static float deltaTime; }
	public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

	public static class Resources
	{
		public static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static Object Load(string path) => assets.GetValueOrDefault(path);
	}

	/// <summary>
	/// The engine's part of a frame: Start on scripts new to play, plain physics, then Update.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		static HashSet<(Object, Object)> touching = new HashSet<(Object, Object)>();

		public static void Clear()
		{
			objects.Clear();
			Input.held.Clear();
		}

		public static void Frame(float seconds, params string[] keys)
		{
			Input.down = keys.Except(Input.held).ToList();
			Input.held = keys.ToList();
			Time.deltaTime = seconds;
			foreach (var s in Scripts().Where(s => !s.started))
			{
				s.started = true;
				Call(s, "Start");
			}
			var bodies = objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList();
			foreach (var b in bodies)
			{
				if (b.useGravity)
					b.velocity += Vector3.down * 9.81f * seconds;
				b.transform.position += b.velocity * seconds;
			}
			// A body within 5 units of another object whose collider is on touches it; both
			// objects hear of it once, when the touch begins.
			var now = new HashSet<(Object, Object)>();
			foreach (var b in bodies)
				foreach (var o in objects.ToList())
				{
					var c = o.GetComponent<MeshCollider>();
					var d = o.transform.position + b.transform.position * -1;
					if (o != b.gameObject && c != null && c.enabled && d.x * d.x + d.y * d.y + d.z * d.z < 25 && now.Add((b, o)) && !touching.Contains((b, o)))
						foreach (var s in Scripts().Where(s => s.gameObject == o || s.gameObject == b.gameObject))
							Call(s, "OnCollisionEnter", new Collision());
				}
			touching = now;
			foreach (var s in Scripts())
				Call(s, "Update");
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static void Call(MonoBehaviour s, string name, params object[] args) =>
			s.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args);
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		float v;
		public float minValue, maxValue = 1;
		public float value { get => v; set => v = Math.Clamp(value, minValue, maxValue); }
	}

	public class Text : Component { public string text; }
}
