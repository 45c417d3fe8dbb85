// Stand-in for Unity's scene manager: the host's list of scenes, loaded at the end of a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		// Lets the host build the objects of a scene that has just loaded.
		public static Action<Scene, LoadSceneMode> sceneLoaded;
		internal static List<string> scenes = new List<string>();
		internal static Scene active = new Scene { buildIndex = -1 };
		internal static int pending = -1;

		public static Scene GetActiveScene() { return active; }

		// Names match ignoring case, as in Unity.
		public static void LoadScene(string sceneName)
		{
			int i = scenes.FindIndex(s => string.Equals(s, sceneName, StringComparison.OrdinalIgnoreCase));
			if (i < 0)
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
			else
				pending = i;
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			LoadScene(sceneBuildIndex >= 0 && sceneBuildIndex < scenes.Count ? scenes[sceneBuildIndex] : "#" + sceneBuildIndex);
		}

		internal static void load()
		{
			foreach (GameObject g in GameObject.scene.ToArray())
				Object.Destroy(g);
			active = new Scene { name = scenes[pending], buildIndex = pending };
			pending = -1;
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
		}
	}
}
