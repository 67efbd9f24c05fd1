// Stand-in for the Unity engine and its Android bridge: only the members called; no scenes,
// rendering or phone, what they would show is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {
	public class Object { public string name; }

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the coroutine to its end at once, unlike Unity, which resumes it across frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { while (routine.MoveNext()) { } }
	}

	public class GameObject : Object {
		public Transform transform = new();
		List<Component> components = new();

		public GameObject (string name) { this.name = name; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T> () => (T)(object)components.Find(c => c is T);

		/// <summary>
		/// A message that no component handles is silently ignored, while Unity's SendMessage by
		/// default logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) => Array.ForEach(components.ToArray(), c => Call(c, methodName, value));

		static void Call (Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public struct Vector3 { public float x, y, z; }

	public class Transform {
		public Vector3 position;
		public void Translate (float x, float y, float z) { position.x += x; position.y += y; position.z += z; }
	}

	public struct Color (float r, float g, float b, float a) {
		public float r = r, g = g, b = b, a = a;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class AudioClip : Object { }

	public static class AudioSource {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Console.WriteLine("Sound: " + clip.name);
	}

	public class Animator : Component {
		Dictionary<string, int> values = new();
		public void SetBool (string name, bool value) => values[name] = value ? 1 : 0;
		public void SetInteger (string name, int value) => values[name] = value;
		public bool GetBool (string name) => GetInteger(name) == 1;
		public int GetInteger (string name) => values.GetValueOrDefault(name);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public static class Random {
		static System.Random random = new();
		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new();
		public static bool HasKey (string key) => prefs.ContainsKey(key);
		/// <summary>
		/// Preferences live in memory only and vanish when the process ends, unlike Unity, which
		/// saves them.
		/// </summary>
		public static int GetInt (string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static string GetString (string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetString (string key, string value) => prefs[key] = value;
		public static void DeleteAll () => prefs.Clear();
	}

	public static class Application {
		public static string loadedLevelName = "";
		/// <summary>
		/// Only records the name and loads nothing, unlike Unity, which replaces the scene.
		/// </summary>
		public static void LoadLevel (string name) => loadedLevelName = name;
		public static void OpenURL (string url) => Console.WriteLine("Open URL: " + url);
	}

	public class WWWForm {
		public Dictionary<string, string> fields = new();
		public void AddField (string fieldName, string value) => fields[fieldName] = value;
		public void AddField (string fieldName, int value) => fields[fieldName] = "" + value;
	}

	public class WWW {
		static HttpClient client = new();
		public string text, error;

		/// <summary>
		/// Blocks until the response arrives, unlike Unity's WWW, which downloads in the
		/// background.
		/// </summary>
		public WWW (string url, WWWForm form = null) {
			try {
				HttpResponseMessage response = (form == null ? client.GetAsync(url) : client.PostAsync(url, new FormUrlEncodedContent(form.fields))).Result;
				text = response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}

	public class AndroidJavaObject : IDisposable { public void Dispose () { } }

	public class AndroidJavaClass (string className) : AndroidJavaObject {
		static Dictionary<string, object> statics = new();
		public void CallStatic (string methodName, params object[] args) => Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		public T GetStatic<T> (string fieldName) => (T)statics.GetValueOrDefault(className + "." + fieldName);
		public void SetStatic<T> (string fieldName, T value) => statics[className + "." + fieldName] = value;
	}
}
