/*
 * Stands in for the Unity engine: scene loading and the player loop, which runs one frame when the
 * host asks. The host hands in the build's scene list and lays out each scene on sceneLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		internal static string[] scenes = new string[0];
		static Scene active = new Scene { buildIndex = -1 };
		static int? pending;

		public static event Action<Scene> sceneLoaded;

		// The load completes at the end of the frame.
		public static void LoadScene(string sceneName) => pending = Array.IndexOf(scenes, sceneName);
		public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

		public static Scene GetActiveScene() => active;

		// Only the loaded scene is found.
		public static Scene GetSceneByName(string name) => name == active.name ? active : new Scene { buildIndex = -1 };

		internal static void Reset(string[] buildScenes)
		{
			scenes = buildScenes;
			active = new Scene { buildIndex = -1 };
			pending = null;
			sceneLoaded = null;
		}

		internal static void Complete()
		{
			if (pending is not int index)
				return;
			pending = null;
			foreach (var g in PlayerLoop.objects.Where(g => !g.kept).ToList())
				PlayerLoop.Remove(g);
			active = new Scene { name = scenes[index], buildIndex = index };
			sceneLoaded?.Invoke(active);
		}
	}
}

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Live objects of the scene, in the order they were made.
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();

		// A fresh start: no objects, no input, time at its normal pace.
		public static void Reset(params string[] buildScenes)
		{
			foreach (var g in objects.ToList())
				Remove(g);
			doomed.Clear();
			Time.timeScale = 1f;
			// Twice, so that nothing is held this frame or the one before.
			Input.Hold(new Dictionary<string, float>(), new HashSet<string>());
			Input.Hold(new Dictionary<string, float>(), new HashSet<string>());
			Application.Reset();
			SceneManager.Reset(buildScenes);
		}

		// Start on every script not yet started, then the host's contacts, clicks and calls, then
		// Update, then destroyed objects leave and a pending scene load completes.
		public static void Frame(Action events = null)
		{
			foreach (var s in Scripts().Where(s => !s.started))
			{
				s.started = true;
				s.Call("Start");
			}
			events?.Invoke();
			foreach (var s in Scripts().Where(s => s.started))
				s.Call("Update");
			foreach (var g in doomed.ToList())
				Remove(g);
			doomed.Clear();
			SceneManager.Complete();
		}

		// Both objects get OnTriggerEnter2D and OnCollisionEnter2D for the other.
		public static void Touch(GameObject a, GameObject b)
		{
			a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>() ?? b.AddComponent<Collider2D>());
			a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
			b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>() ?? a.AddComponent<Collider2D>());
			b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
		}

		static List<MonoBehaviour> Scripts() =>
			objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		internal static void Remove(GameObject g)
		{
			objects.Remove(g);
			g.destroyed = true;
			foreach (var c in g.components)
				c.destroyed = true;
		}
	}
}
