// Stand-in for the Unity engine: just what the game's scripts call. What a player would see or hear
// prints one line; what the engine keeps stays in plain fields.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// Nothing is destroyed on a load here.
		public static void DontDestroyOnLoad(Object target) {}
	}

	public class Component : Object {
		public GameObject gameObject = new GameObject();
		public AudioSource audio = new AudioSource();
		public GUITexture guiTexture = new GUITexture();

		// Calls this script's message by name, as Unity does.
		public void SendMessage(string methodName) {
			// Only this component's own method is called, unlike Unity, which calls it on every
			// script of the game object; a missing method throws here, where Unity only logs an
			// error.
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke(this, null);
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour {}
	public class Camera : Behaviour {}

	public class GameObject : Object {
		public bool activeSelf = true;
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class AudioClip : Object {}

	public class AudioSource {
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("Sound played"); }
	}

	public class GUITexture { public Color color; }

	public struct Color {
		public float r, g, b;
		public static readonly Color green = new Color { g = 1 }, white = new Color { r = 1, g = 1, b = 1 };
	}

	public class GUIStyle {}

	public static class GUILayout {
		public static void BeginHorizontal() { Console.WriteLine("GUILayout.BeginHorizontal()"); }
		public static void EndHorizontal() { Console.WriteLine("GUILayout.EndHorizontal()"); }
		public static void BeginVertical() { Console.WriteLine("GUILayout.BeginVertical()"); }
		public static void BeginVertical(GUIStyle style) { Console.WriteLine("GUILayout.BeginVertical(style)"); }
		public static void EndVertical() { Console.WriteLine("GUILayout.EndVertical()"); }
	}

	public static class Time { public static float timeScale = 1; }

	public static class Application {
		public static string loadedLevelName;

		/// <summary>
		/// The stub only records the name, unlike Unity, which replaces the scene's objects and
		/// starts their scripts.
		/// </summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Console.WriteLine("Level loaded: " + name);
		}

		public static void OpenURL(string url) { Console.WriteLine("URL opened: " + url); }
		public static void Quit() { Console.WriteLine("Application quit"); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for this process, unlike Unity, which saves them across runs.
		/// </summary>
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key down in this frame.
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}
}
