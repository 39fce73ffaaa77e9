// Stand-in for Unity's engine (namespace UnityEngine), which is not on these machines and is not
// rebuilt here: only the members the scripts call, each doing its plain work, and the few hooks a
// driver needs to do the engine's part (SendMessage, settable Time and Input.touches).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public static GameObject Find(string name) { return scene.FirstOrDefault(g => g.active && g.name == name); }

		internal static void UnloadScene() { scene.Clear(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		// Calls the named method, public or not, on every behaviour of this object, as the engine does.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Behaviour behaviour in components.OfType<Behaviour>().ToList())
			{
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public string name { get { return gameObject.name; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate(Vector3 eulers) { rotation = Quaternion.Euler(rotation.eulerAngles + eulers); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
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

	// Holds the Euler angles in degrees; the scripts only set and turn rotations, never compose them.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	// Set by the driver each frame.
	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
	}

	public class GUITexture : Behaviour
	{
		// The button's screen area in pixels.
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool quitCalled;

		// Unloads the objects of the scene before it; the driver builds the new scene's objects.
		public static void LoadLevel(int index)
		{
			GameObject.UnloadScene();
			loadedLevel = index;
		}

		public static void Quit() { quitCalled = true; }
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add((collider1, collider2));
			ignored.Add((collider2, collider1));
		}

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2) { return ignored.Contains((collider1, collider2)); }
	}

	public class Rigidbody : Component { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Texture { }

	public class AudioClip
	{
		// Seconds.
		public float length;
	}

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour
	{
		public bool playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		public AudioClip clip;
		public float volume = 1;
		float endTime;

		// Plays the clip from now for its length in seconds of Time.time.
		public void Play() { endTime = Time.time + clip.length; }

		public bool isPlaying { get { return Time.time < endTime; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
