using System;
using System.IO;
using AppodealAds.Unity.Android;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh install with the ad network reachable, and builds the objects
/// its scene holds, wired as the Inspector would.
/// </summary>
public abstract class fresh
{
	protected GameObject controller;
	protected deathCollider death;

	protected fresh()
	{
		Host.Reset();
		AndroidAppodealClient.noConnection = false;
		AndroidAppodealClient.closeEarly = false;
		AndroidAppodealClient.screen.Clear();
	}

	protected static GameObject obj(string name, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	protected static T add<T>(string name) where T : Component, new() { return obj(name).AddComponent<T>(); }
	protected T get<T>() where T : Component { return controller.GetComponent<T>(); }
	protected static void frames(int count) { Host.Frames(count, 0.1f); }
	protected static GameObject bike() { return GameObject.Find("rigid_bike(Clone)"); }
	protected void hit(GameObject car) { death.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>()); }

	protected static string output(Action act)
	{
		TextWriter was = Console.Out;
		StringWriter written = new StringWriter();
		Console.SetOut(written);
		try {
			act();
		} finally {
			Console.SetOut(was);
		}
		return written.ToString();
	}

	// The "controller" object that every scene has, with its ad manager.
	protected adManager ads()
	{
		controller = obj("controller");
		adManager ads = controller.AddComponent<adManager>();
		ads.popupMsg = obj("popup", false);
		ads.popupText = add<Text>("popup text");
		return ads;
	}

	protected managerScript manager()
	{
		managerScript manager = controller.AddComponent<managerScript>();
		manager.player2Text = add<Text>("count 2");
		manager.player3Text = add<Text>("count 3");
		manager.player4Text = add<Text>("count 4");
		manager.player5Text = add<Text>("count 5");
		return manager;
	}

	// The scene "level01" with its controller and death collider; the stored rider spawns at
	// (0, 0, 0) when the objective's OK is tapped.
	protected void level(int rider)
	{
		PlayerPrefs.SetInt("play1", rider);
		SceneManager.sceneLoaded = (scene, mode) => {
			ads();
			controller.AddComponent<gameController>().playerKey = obj("playerKey");
			manager();
			controller.AddComponent<playerSelectManager>().controller = controller;
			spawnPlayer spawn = controller.AddComponent<spawnPlayer>();
			spawn.spawnPoint = obj("spawn point");
			GameObject prefab = Host.Prefab("rigid_bike");
			prefab.tag = "Car";
			prefab.AddComponent<Rigidbody>();
			prefab.AddComponent<Collider>();
			spawn.player1 = spawn.player2 = spawn.player3 = spawn.player4 = spawn.player5 = prefab;
			spawn.playerSelectScript = controller;
			death = add<deathCollider>("Death collider");
			death.reward = obj("revive panel", false);
			death.fail = obj("fail panel", false);
			death.cfk = obj("cfk");
			death.text = add<Text>("countdown");
			obj("collider");
		};
		Host.Scenes("level01");
		frames(1);
		get<spawnPlayer>().okay();
	}
}
