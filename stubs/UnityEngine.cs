// Stand-in for the Unity engine (UnityEngine), which can't be had here: not the engine, only the
// members the game's scripts call, and PlayerLoop, which loads a clean scene and plays a frame as
// the engine does, for the start and the tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { internal bool started; }
	public class Transform : Component { public Vector3 position; public Transform parent; }
	public class SpriteRenderer : Component { public Vector2 size; }
	public class Collider2D : Component { public Vector2 size; public bool isTrigger; }
	public class CapsuleCollider2D : Collider2D {}

	public class LineRenderer : Component
	{
		public bool enabled = true;
		Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject() { transform = AddComponent<Transform>(); all.Add(this); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components) if (component is T) return component as T;
			return null;
		}

		public void SetActive(bool value)
		{
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling) SendMessage("OnEnable");
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray()) PlayerLoop.Call(component.GetType(), component, methodName, null, false);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}

		public override string ToString() { return string.Format("({0:F2}, {1:F2})", x, y); }
	}

	public struct RaycastHit2D { public Collider2D collider; public Vector2 point; }

	public static class Physics2D
	{
		// The nearest collider of an active object, taken as the box of its size around its
		// position, that the ray meets; the point is where the ray enters it.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float nearest = float.PositiveInfinity;
			foreach (GameObject go in GameObject.all)
			{
				Collider2D collider = go.GetComponent<Collider2D>();
				if (!go.activeSelf || collider == null) continue;
				float enter = 0, leave = float.PositiveInfinity;
				Slab(origin.x, direction.x, go.transform.position.x, collider.size.x / 2, ref enter, ref leave);
				Slab(origin.y, direction.y, go.transform.position.y, collider.size.y / 2, ref enter, ref leave);
				if (enter > leave || enter >= nearest) continue;
				nearest = enter;
				hit.collider = collider;
				hit.point = new Vector2(origin.x + direction.x * enter, origin.y + direction.y * enter);
			}
			return hit;
		}

		// Narrows [enter, leave], the stretch of the ray inside the box, to the box's slab on one axis.
		static void Slab(float origin, float direction, float center, float half, ref float enter, ref float leave)
		{
			float low = center - half - origin, high = center + half - origin;
			if (direction == 0)
			{
				if (low > 0 || high < 0) leave = -1;
				return;
			}
			enter = Math.Max(enter, Math.Min(low / direction, high / direction));
			leave = Math.Min(leave, Math.Max(low / direction, high / direction));
		}
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, unscaledDeltaTime;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode pressed;
		public static bool GetKeyDown(KeyCode key) { return key == pressed; }
		// The key is down during the next frame only.
		public static void Press(KeyCode key) { pressed = key; }
	}

	public static class Application
	{
		public static List<string> loadedLevels = new List<string>();
		public static bool quitCalled;
		public static void LoadLevel(string name) { loadedLevels.Add(name); }
		public static void Quit() { quitCalled = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerLoop
	{
		// A clean scene: no objects, and the engine, the Java side and Unity Ads as at launch.
		public static void NewScene()
		{
			GameObject.all.Clear();
			Time.timeScale = 1;
			Input.pressed = KeyCode.None;
			Application.loadedLevels.Clear();
			Application.quitCalled = false;
			a.a.AdConfig.bannerShown = a.a.AdConfig.exitAdLoaded = a.a.AdConfig.exitAdShown = false;
			a.a.AdConfig.bannerPosition = 0;
			a.a.Rewarded.adsInfo = null;
			Advertisements.Advertisement.isInitialized = false;
		}

		// One frame: Start once on each active script that has not started, then Update on each
		// active script.
		public static void Frame(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			GameObject[] scene = GameObject.all.ToArray();
			Run(scene, true);
			Run(scene, false);
			Input.pressed = KeyCode.None;
		}

		static void Run(GameObject[] scene, bool starting)
		{
			foreach (GameObject go in scene)
				foreach (Component component in go.components.ToArray())
				{
					MonoBehaviour script = component as MonoBehaviour;
					if (script == null || !go.activeSelf || script.started == starting) continue;
					script.started = true;
					Call(script.GetType(), script, starting ? "Start" : "Update", null, false);
				}
		}

		// Calls the method of that name, private ones included, as the engine and the Java bridge
		// do; a missing one is passed over unless it is required.
		internal static object Call(Type type, object target, string methodName, object[] args, bool required)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
			MethodInfo method = type.GetMethod(methodName, flags);
			if (method == null && required) throw new MissingMethodException(type.FullName, methodName);
			return method == null ? null : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
