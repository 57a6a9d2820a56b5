// A plain stand-in for the Unity engine. Calls to Android are recorded in AndroidJavaClass.Calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// This gives true for any non-null object, while Unity also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
		/// <summary>
		/// This does nothing here, while Unity keeps the object across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class TextMesh : Component { public string text; }

	public class Transform { public Vector3 position; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class GameObject : Object {
		static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		/// <summary>
		/// The tag starts as null here, while in Unity it starts as "Untagged".
		/// </summary>
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new Transform();

		public GameObject() { all.Add(this); }
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// No Awake runs here, while Unity calls Awake on the new component at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

		/// <summary>
		/// A name that no component has is silently ignored here, while Unity by default logs an
		/// error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, value == null ? null : new[] { value });
			}
		}

		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.activeSelf && g.tag == tag);
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		/// <summary>
		/// Values live only in memory for this process, while Unity saves them to disk.
		/// </summary>
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public class AndroidJavaObject : IDisposable { public void Dispose() {} }

	public class AndroidJavaClass : AndroidJavaObject {
		public static List<string> Calls = new List<string>();
		public AndroidJavaClass(string className) {}
		public T GetStatic<T>(string fieldName) => default;
		public void CallStatic(string methodName, params object[] args) {
			// string.Join writes null arguments as empty text, which gives the ", , , " seen in
			// the tests.
			Calls.Add(methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public static class AndroidJNI { public static void AttachCurrentThread() {} }
}
