// Stand-in of the Unity engine's UI, scene, analytics and input modules (see Engine.cs). The UI
// keeps what the scripts set, for the host and tests to read; the analytics service only logs.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor;
	}

	public class Button : Behaviour
	{
		public ColorBlock colors;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	/// <summary>A scene takes over at the end of the frame: every object of the one before goes.</summary>
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;

		public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);

		/// <summary>Takes over at the end of the first frame in which allowSceneActivation is true.</summary>
		public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.loading = new AsyncOperation { scene = sceneName };
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Debug.Log("Analytics " + customEventName + ": " + string.Join(", ", eventData));
		}
	}
}

namespace UnityStandardAssets.CrossPlatformInput
{
	/// <summary>An axis gives the value that the host holds it at, 0 when none.</summary>
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxisRaw(string name) => axes.TryGetValue(name, out float v) ? v : 0;
		public static void SetAxis(string name, float value) => axes[name] = value;
	}
}
