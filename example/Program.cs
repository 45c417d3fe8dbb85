// The host's part of Unity for one play: it builds the objects each scene holds, wired as the
// Inspector would, then plays from the menu to a cleared first level through the scripts' own
// handlers, triggers and frames. Progress is saved, so a second run goes on from the first.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Assigned by build as each scene loads and read by Main afterwards, so each one refers to the
	/// object from the last scene that created it. An object from a scene that has since been
	/// unloaded is destroyed and tests false.
	/// </summary>
	static GameObject controller, bikePrefab, ragDollPrefab, checkPoint, deathZone, finish, lock2, rewarded2;
	static Button level2;

	/// <summary>
	/// New objects join the scene at once. An inactive object is skipped by GameObject.Find and
	/// gets no Start or Update until it is activated, which is how the panels start. z only offsets
	/// the object along z, as for the checkpoint pose at 120.
	/// </summary>
	static GameObject obj(string name, bool active = true, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		g.transform.position = new Vector3(0, 0, z);
		return g;
	}

	static Text text(string name) { return obj(name).AddComponent<Text>(); }
	static int saved(string key) { return PlayerPrefs.GetInt(key); }
	/// <summary>
	/// Each frame lasts 0.1 s scaled by Time.timeScale, so frames(25) is 2.5 s of game time at
	/// scale 1 and no game time at all while the scale is 0.
	/// </summary>
	static void frames(int count) { Host.Frames(count, 0.1f); }
	static void step(string line) { Console.WriteLine("> " + line); }

	/// <summary>
	/// Runs on every scene load, and each branch adds only what that scene holds. AddComponent
	/// sends Awake at once, before the fields below are wired, while Start comes on the next frame,
	/// after all of them are set.
	/// </summary>
	static void build(Scene scene, LoadSceneMode mode)
	{
		step("scene " + scene.name + " loaded");
		// The same fail panel goes to both the game controller and the death collider, so either
		// can show or hide it.
		GameObject cfk = obj("cfk"), fail = obj("fail panel", false);
		controller = obj("controller");
		gameController game = controller.AddComponent<gameController>();
		game.playerFPS = controller;
		game.playerKey = obj("playerKey");
		game.onscreen = cfk;
		game.startscreen = obj("start screen");
		game.loadingscreen = obj("loading screen", false);
		game.fail = fail;
		adManager ads = controller.AddComponent<adManager>();
		ads.popupMsg = obj("popup", false);
		ads.popupText = text("popup text");
		if (scene.name == "Start") {
			controller.AddComponent<resetValue>();
			obj("ads at start").AddComponent<startAds>().control = controller;
		}
		if (scene.name == "characterSelection" || scene.name == "level01") {
			managerScript manager = controller.AddComponent<managerScript>();
			manager.player2Text = text("count 2");
			manager.player3Text = text("count 3");
			manager.player4Text = text("count 4");
			manager.player5Text = text("count 5");
			controller.AddComponent<playerSelectManager>().controller = controller;
		}
		if (scene.name == "characterSelection") {
			unlockManager unlock = controller.AddComponent<unlockManager>();
			unlock.unlock2 = lock2 = obj("lock 2");
			unlock.unlock3 = obj("lock 3");
			unlock.unlock4 = obj("lock 4");
			unlock.unlock5 = obj("lock 5");
			unlock.selectBtn2 = obj("select 2", false);
			unlock.selectBtn3 = obj("select 3", false);
			unlock.selectBtn4 = obj("select 4", false);
			unlock.selectBtn5 = obj("select 5", false);
			unlock.rewarded2 = rewarded2 = obj("reward panel 2", false);
			unlock.rewarded3 = obj("reward panel 3", false);
			unlock.rewarded4 = obj("reward panel 4", false);
			unlock.rewarded5 = obj("reward panel 5", false);
			playerSelectSpawn preview = controller.AddComponent<playerSelectSpawn>();
			preview.spawnPoint = obj("preview point");
			preview.player11 = Host.Prefab("rider1");
			preview.player21 = Host.Prefab("rider2");
			preview.player31 = Host.Prefab("rider3");
			preview.player41 = Host.Prefab("rider4");
			preview.player51 = Host.Prefab("rider5");
		}
		if (scene.name == "LevelSelect" || scene.name == "level01") {
			levelmanager levels = controller.AddComponent<levelmanager>();
			levels.level2 = level2 = obj("level 2 button").AddComponent<Button>();
			levels.level3 = obj("level 3 button").AddComponent<Button>();
			levels.level4 = obj("level 4 button").AddComponent<Button>();
			levels.level5 = obj("level 5 button").AddComponent<Button>();
			levels.level6 = obj("level 6 button").AddComponent<Button>();
			levels.level7 = obj("level 7 button").AddComponent<Button>();
			// Starts locked so that the level-select lines in Main show whether a script opened
			// it, since a Button is interactable by default.
			level2.interactable = false;
		}
		if (scene.name == "level01") {
			game.GameObjective = obj("objective");
			game.empty = obj("empty");
			game.player = obj("player");
			// A prefab lies outside the scene, so components added to it get no Awake. Clones copy
			// its tag and components and are named rigid_bike(Clone), the name Main looks up.
			bikePrefab = Host.Prefab("rigid_bike");
			bikePrefab.tag = "Car";
			bikePrefab.AddComponent<Rigidbody>();
			bikePrefab.AddComponent<Collider>();
			ragDollPrefab = Host.Prefab("char_ragDoll");
			spawnPlayer spawn = controller.AddComponent<spawnPlayer>();
			spawn.spawnPoint = obj("spawn point");
			// All five rider slots hold the same bike, so the spawned object has that name
			// whichever rider was chosen.
			spawn.player1 = spawn.player2 = spawn.player3 = spawn.player4 = spawn.player5 = bikePrefab;
			spawn.playerSelectScript = controller;
			deathZone = obj("Death collider");
			deathCollider death = deathZone.AddComponent<deathCollider>();
			death.reward = obj("revive panel", false);
			death.fail = fail;
			death.cfk = cfk;
			death.text = text("countdown");
			obj("collider");
			checkPoint = obj("checkpoint 1");
			checkPoints pass = checkPoint.AddComponent<checkPoints>();
			pass.checkPoints1 = checkPoint;
			pass.checkPoints2 = obj("checkpoint 2", false);
			pass.playerPos = obj("checkpoint 1 pose", true, 120);
			pass.control = controller;
			finish = obj("finish");
			winGame win = finish.AddComponent<winGame>();
			win.levelClear = obj("level clear panel", false);
			win.cfk = cfk;
		}
	}

	static void Main()
	{
		// Assigned before Host.Scenes, which loads Start at once and calls this handler
		// synchronously. Later scenes load at the end of the frame in which a script asks for
		// them.
		SceneManager.sceneLoaded = build;
		Host.Scenes("Start", "characterSelection", "LevelSelect", "level01");
		frames(2);
		// Saved prefs persist between runs, so a second run prints the counts the first run left
		// behind.
		step("menu: riders 2 to 5 need " + saved("unlock_player2") + ", " + saved("unlock_player3") + ", " + saved("unlock_player4") + ", " + saved("unlock_player5") + " videos");
		controller.GetComponent<adManager>().ShowBanner();
		controller.GetComponent<gameController>().playSelectgame();
		// The unlock calls below need the characterSelection objects, so that scene must have
		// loaded during these two frames.
		frames(2);

		// Skipped once rider 2 was unlocked in an earlier run, because the count is already 0.
		if (saved("unlock_player2") > 0) {
			controller.GetComponent<unlockManager>().rewardedVedio2();
			step("reward panel 2 " + (rewarded2.activeSelf ? "on" : "off"));
		}
		// Each pass shows one video. Its result arrives on a later frame, so two frames run before
		// the count is read.
		while (saved("unlock_player2") > 0) {
			controller.GetComponent<adManager>().showRewardforPlayer2();
			frames(2);
			step("video watched: rider 2 needs " + managerScript.Instance.player2Text.text + " more");
		}
		frames(10);
		step("rider 2: lock " + (lock2.activeSelf ? "on" : "off") + ", reward panel " + (rewarded2.activeSelf ? "on" : "off"));
		// Both the selection manager and the preview spawner handle the rider-2 button, so both
		// are called, as one click would call them.
		controller.GetComponent<playerSelectManager>().playerButton2();
		controller.GetComponent<playerSelectSpawn>().playerButton2();
		frames(1);
		step("rider 2 chosen, preview " + (GameObject.Find("rider2(Clone)") ? "shown" : "missing"));
		controller.GetComponent<gameController>().playgame();
		frames(2);
		step("level select: level 2 " + (level2.interactable ? "open" : "locked"));

		controller.GetComponent<gameController>().level1();
		frames(2);
		step("level 1: objective shown, time scale " + Time.timeScale);
		controller.GetComponent<gameController>().ok();
		// Both handlers run before any frame, then ten frames let the spawned bike appear under
		// its clone name.
		controller.GetComponent<spawnPlayer>().okay();
		frames(10);
		GameObject bike = GameObject.Find("rigid_bike(Clone)");
		step("rider " + controller.GetComponent<spawnPlayer>().playerKey + " rides from " + bike.transform.position);
		// Physics is not simulated, so the trigger is sent by hand with the bike's collider. That
		// collider's gameObject is the clone tagged Car.
		checkPoint.SendMessage("OnTriggerEnter", bike.GetComponent<Collider>());
		step("checkpoint passed: respawn at " + controller.GetComponent<spawnPlayer>().startPos);
		frames(10);
		// The bike kit throws the rider off as a ragdoll when the bike hits the death collider.
		UnityEngine.Object.Instantiate(ragDollPrefab, bike.transform.position, bike.transform.rotation);
		deathZone.SendMessage("OnTriggerEnter", bike.GetComponent<Collider>());
		// 25 frames give the revive countdown 2.5 s at time scale 1 before its text is read.
		frames(25);
		step("crash: continue offered, " + deathZone.GetComponent<deathCollider>().text.text + " seconds left");
		controller.GetComponent<adManager>().ShowRewarded();
		frames(2);
		// Looked up again because the revive replaces the crashed bike with a new clone.
		bike = GameObject.Find("rigid_bike(Clone)");
		step("revived at " + bike.transform.position + ", videos watched " + saved("videoWatch"));
		frames(10);
		finish.SendMessage("OnTriggerEnter", bike.GetComponent<Collider>());
		step("level clear panel on, time scale " + Time.timeScale);
		controller.GetComponent<levelmanager>().levelbutton1();
		controller.GetComponent<gameController>().nextbutton();
		frames(2);
		step("level 1 cleared: level 2 " + (level2.interactable ? "open" : "locked"));
	}
}
