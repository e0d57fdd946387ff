// Stand-in of the Unity engine, not the engine: objects of the loaded scene, their components,
// frames and coroutines, as the game's scripts use them, so that they run for real on .NET.
// Nothing is drawn or heard. The host says how each scene is built and steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>The object goes at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		/// <summary>Copies name, tag, active state and place: the host's prefabs hold nothing else.</summary>
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>A deactivated object's coroutines, and those of its children, stop.</summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in scripts.ToList())
				Engine.Call(script, methodName, value == null ? new object[0] : new[] { value });
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Advance(new Engine.Routine { owner = this, body = routine });
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent { get; private set; }
		readonly List<Transform> children = new List<Transform>();

		public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p)
		{
			parent = p;
			p.children.Add(this);
		}

		internal IEnumerable<Transform> all => children.SelectMany(c => c.all).Prepend(this);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	/// <summary>The host's side of the stand-in: which function builds a scene by its name, and the frames.</summary>
	public static class Engine
	{
		public static Action<string> BuildScene;
		/// <summary>Set by Application.Quit: the host's run ends.</summary>
		public static bool quit;
		/// <summary>The objects of the loaded scene.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();

		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public double until; }
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static string sceneToLoad;
		internal static AsyncOperation loading;
		static double time;
		static int frame;

		/// <summary>
		/// One frame: Start for each script that has not had it, Update, the rigid bodies, the
		/// coroutines that are due, then the destroyed objects and the scene to load go.
		/// </summary>
		public static void Step(float deltaTime)
		{
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.scripts).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => Runs(s) && !s.started))
			{
				script.started = true;
				Call(script, "Start", new object[0]);
			}
			foreach (MonoBehaviour script in scripts.Where(s => Runs(s) && s.started))
				Call(script, "Update", new object[0]);
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToList())
				o.GetComponent<Rigidbody2D>()?.Move(deltaTime);
			foreach (Routine r in routines.ToList())
				if (routines.Contains(r) && r.frame < frame && time >= r.until - 1e-6)
				{
					routines.Remove(r);
					Advance(r);
				}
			foreach (GameObject o in destroyed)
			{
				o.SetActive(false);
				objects.RemoveAll(g => o.transform.all.Contains(g.transform));
			}
			destroyed.Clear();
			string scene = sceneToLoad ?? (loading != null && loading.allowSceneActivation ? loading.scene : null);
			if (scene != null)
			{
				objects.Clear();
				routines.Clear();
				sceneToLoad = null;
				loading = null;
				BuildScene(scene);
			}
		}

		static bool Runs(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

		internal static void Advance(Routine r)
		{
			r.frame = frame;
			if (r.body.MoveNext() && r.owner.gameObject.activeInHierarchy)
			{
				r.until = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
				routines.Add(r);
			}
		}

		/// <summary>Calls the script's method of that name, public or not; what it throws goes on up.</summary>
		internal static void Call(MonoBehaviour script, string methodName, object[] args)
		{
			MethodInfo method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
