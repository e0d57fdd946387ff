// Stand-in of the Unity engine (see Engine.cs): values, saved preferences, 2D physics, animation
// and sound as the game's scripts use them. Sound and animation are only kept as set, for the host
// and tests to read; preferences are kept in memory across scene loads.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color clear => new Color(0, 0, 0, 0);
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Mathf
	{
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
	}

	public static class Random
	{
		static readonly System.Random draws = new System.Random();
		public static float Range(float min, float max) => min + (float)draws.NextDouble() * (max - min);
		/// <summary>max is left out.</summary>
		public static int Range(int min, int max) => draws.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() => prefs.Clear();
	}

	public enum SystemLanguage { English, French }

	public static class Application
	{
		/// <summary>French where the machine's language is French, else English.</summary>
		public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? SystemLanguage.French : SystemLanguage.English;
		public static void Quit() => Engine.quit = true;
	}

	public class AsyncOperation
	{
		public bool allowSceneActivation = true;
		internal string scene;
	}

	/// <summary>Mass 1: each frame the forces added change the velocity, then the object moves by it.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		Vector2 force;

		public void AddForce(Vector2 f) => force = new Vector2(force.x + f.x, force.y + f.y);

		internal void Move(float deltaTime)
		{
			velocity = new Vector2(velocity.x + force.x * deltaTime, velocity.y + force.y * deltaTime);
			force = new Vector2(0, 0);
			Vector3 p = transform.position;
			transform.position = new Vector3(p.x + velocity.x * deltaTime, p.y + velocity.y * deltaTime, p.z);
		}
	}

	public class CircleCollider2D : Behaviour
	{
		public float radius = 0.5f;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	/// <summary>A blank placeholder with a name.</summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
}
