// Stand-in for the Unity engine: only the members the scripts call, with Unity's rotation
// conventions. It draws nothing; example/Player.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 operator / (Vector3 a, float d) => a * (1 / d);
	}

	public struct Quaternion
	{
		N.Quaternion q;
		Quaternion (N.Quaternion q) { this.q = q; }
		const float Rad = MathF.PI / 180;

		// z about z, then x about x, then y about y.
		public static Quaternion Euler (float x, float y, float z) => new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * Rad, x * Rad, z * Rad));
		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (a.q * b.q);
		public static Vector3 operator * (Quaternion a, Vector3 v)
		{
			var r = N.Vector3.Transform (new N.Vector3 (v.x, v.y, v.z), a.q);
			return new Vector3 (r.X, r.Y, r.Z);
		}

		// The angles of Euler back, each in [0, 360); at x = ±90 the turn about z is taken as 0.
		public Vector3 eulerAngles
		{
			get
			{
				float x = q.X, y = q.Y, z = q.Z, w = q.W;
				float m12 = 2 * (y * z - w * x);
				if (MathF.Abs (m12) > 0.99999f)
					return Degrees (-MathF.Sign (m12) * MathF.PI / 2, MathF.Atan2 (w * y - x * z, 0.5f - y * y - z * z), 0);
				return Degrees (MathF.Asin (-m12), MathF.Atan2 (x * z + w * y, 0.5f - x * x - y * y), MathF.Atan2 (x * y + w * z, 0.5f - x * x - z * z));
			}
		}

		static Vector3 Degrees (float x, float y, float z)
		{
			float Wrap (float r) => (r / Rad % 360 + 360) % 360;
			return new Vector3 (Wrap (x), Wrap (y), Wrap (z));
		}
	}

	public static class Mathf
	{
		public static float Abs (float f) => Math.Abs (f);
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
	}

	public class GameObject
	{
		readonly List<Component> components = new List<Component> ();
		public Transform transform { get; }
		public GameObject () { transform = AddComponent<Transform> (); }
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component
	{
		// Unity's log, kept off standard output.
		public static void print (object message) => Console.Error.WriteLine (message);
	}

	// The scene's objects have no parents, so local and world values are the same.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);
		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion localRotation => rotation;
		public Vector3 localEulerAngles { set => rotation = Quaternion.Euler (value.x, value.y, value.z); }
		public Vector3 forward => rotation * new Vector3 (0, 0, 1);
		public Vector3 right => rotation * new Vector3 (1, 0, 0);
		public Vector3 up => rotation * new Vector3 (0, 1, 0);
		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
	}

	// A body of mass 1; the player's frame moves it.
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
		public void AddForce (Vector3 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		// No particles are drawn, so there are none to clear.
		public void Clear () { }
	}
}
