// Stand-in for the Unity player's own part, driven by the host program or a test: it runs the
// frames (Start, Update, coroutines, scene loads), presses keys, holds the scene list and prefabs.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		class routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int frame;
		}

		static List<routine> routines = new List<routine>();

		// A fresh install: no scene and no saved prefs; time, audio and input as at launch.
		public static void Reset()
		{
			foreach (GameObject g in GameObject.scene.ToArray())
				Object.Destroy(g);
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			AudioListener.pause = Application.quit = false;
			Application.onBeforeRender = null;
			Input.down = KeyCode.None;
			SceneManager.sceneLoaded = null;
			SceneManager.scenes.Clear();
			SceneManager.active = new Scene { buildIndex = -1 };
			SceneManager.pending = -1;
		}

		// Sets the scenes of the Build Settings and loads the first, as the player does at launch.
		public static void Scenes(params string[] names)
		{
			SceneManager.scenes = new List<string>(names);
			SceneManager.pending = 0;
			SceneManager.load();
		}

		// An object outside the scene, as a prefab asset is: never found, updated or messaged.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			GameObject.scene.Remove(prefab);
			return prefab;
		}

		// The key reads as pressed during the next frame.
		public static void PressKey(KeyCode key)
		{
			Input.down = key;
		}

		// Runs count frames of the given length; false once Application.Quit has ended the run.
		public static bool Frames(int count, float seconds)
		{
			for (int i = 0; i < count && !Application.quit; i++) {
				Time.frameCount++;
				Time.deltaTime = seconds * Time.timeScale;
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour b in behaviours())
					if (!b.started && live(b)) {
						b.started = true;
						b.send("Start");
					}
				foreach (MonoBehaviour b in behaviours())
					if (live(b))
						b.send("Update");
				// Waits count game time, so they stand still while Time.timeScale is 0.
				foreach (routine r in routines.ToArray())
					if (!r.owner)
						routines.Remove(r);
					else if (r.frame < Time.frameCount && Time.time + 0.0001f >= r.until) {
						routines.Remove(r);
						step(r.owner, r.body);
					}
				Application.onBeforeRender?.Invoke();
				Input.down = KeyCode.None;
				if (SceneManager.pending >= 0)
					SceneManager.load();
			}
			return !Application.quit;
		}

		// Runs a coroutine to its next yield.
		internal static void step(MonoBehaviour owner, IEnumerator body)
		{
			if (!body.MoveNext())
				return;
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new routine { owner = owner, body = body, until = Time.time + (wait == null ? 0 : wait.seconds), frame = Time.frameCount });
		}

		static List<MonoBehaviour> behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.scene.ToArray())
				foreach (Component c in g.components)
					if (c is MonoBehaviour b)
						list.Add(b);
			return list;
		}

		static bool live(MonoBehaviour b)
		{
			return b && b.gameObject.active;
		}
	}
}
