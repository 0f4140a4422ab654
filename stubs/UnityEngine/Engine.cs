// Stands in for the Unity engine: time, input, prefs, levels, GUI, sound, animation and the
// other engine parts the scripts call. What a player would see or hear is kept for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime;
		public static float time;
		public static int frameCount;
	}

	public enum KeyCode { Mouse0 }

	public static class Input {
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>
		/// True during the frame the host pressed the key in.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
	}

	/// <summary>
	/// Saved ints, kept in memory; a missing key reads as 0.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteKey(string key) { ints.Remove(key); }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		/// <summary>
		/// An int from min up to max, leaving max out.
		/// </summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	/// <summary>
	/// LoadLevel lets the frame finish, then the loop destroys the scene and builds the level the
	/// host registered under that name. Quit and OpenURL are noted, not carried out.
	/// </summary>
	public static class Application {
		public static string loadedLevelName;
		public static string openedURL;
		public static bool quitRequested;
		internal static string pending;

		public static void LoadLevel(string name) { pending = name; }
		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class Debug {
		/// <summary>
		/// What the scripts logged, warnings marked as such.
		/// </summary>
		public static List<string> messages = new List<string>();

		public static void Log(object message) { messages.Add("" + message); }
		public static void LogWarning(object message) { messages.Add("Warning: " + message); }
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
	}

	public enum TextAnchor { UpperLeft }

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		/// <summary>
		/// The labels drawn in the last frame's OnGUI.
		/// </summary>
		public static List<string> labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The camera on the active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// The clip last played and its volume scale.
		/// </summary>
		public AudioClip lastClip;
		public float lastVolume;

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			lastClip = clip;
			lastVolume = volumeScale;
		}
	}

	public class Animator : Behaviour {
		/// <summary>
		/// The state last played; null is the default pose.
		/// </summary>
		public string state;

		public void Play(string stateName) { state = stateName; }
		public void Rebind() { state = null; }
	}

	public class ParticleSystem : Component {
		public int emitted;

		public void Emit(int count) { emitted += count; }
	}

	public class Collider : Component {
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}
}
