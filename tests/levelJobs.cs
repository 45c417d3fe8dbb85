/*
 * Drives one level scene through crashes, checkpoints, the finish, level unlocks and rider choice,
 * checking panels, prefs, time scale and the ads shown. Most tests start with level, which builds
 * the scene's objects in the sceneLoaded callback, loads "level01", runs a frame and taps OK so
 * the stored rider spawns. Collisions are faked by sending OnTriggerEnter with a collider. Time
 * moves only through frames, at 0.1 seconds each, so a frame count sets how many seconds pass.
 * AndroidAppodealClient.screen records each ad shown.
 */
using System.Collections.Generic;
using AppodealAds.Unity.Android;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Crashes, checkpoints, level clear and unlocks, and the rider's way into a level.
public class levelJobs : fresh
{
	[Fact]
	public void firstCrashFreezesTheBikeAndCountsDownToTheFailPanel()
	{
		level(1);
		hit(bike());
		Assert.True(bike().GetComponent<Rigidbody>().isKinematic);
		Assert.Null(GameObject.Find("collider"));
		Assert.True(death.reward.activeSelf);
		Assert.False(death.cfk.activeSelf);
		// Seeds the list with the digit shown right after the crash, then records only changes, so
		// frames that keep the same digit add nothing. 60 frames at 0.1 s make six seconds, enough
		// for five one-second steps and the switch to the fail panel.
		List<string> counted = new List<string> { death.text.text };
		for (int i = 0; i < 60; i++) {
			frames(1);
			if (death.text.text != counted[counted.Count - 1])
				counted.Add(death.text.text);
		}
		Assert.Equal(new[] { "5", "4", "3", "2", "1" }, counted);
		Assert.True(death.fail.activeSelf);
		Assert.False(death.reward.activeSelf);
		// One interstitial is expected for the whole sequence from crash to fail panel.
		Assert.Equal(new[] { "interstitial Play" }, AndroidAppodealClient.screen);
	}

	[Fact]
	public void cancelFailsAtOnce()
	{
		level(1);
		hit(bike());
		death.cancelBtn();
		Assert.True(death.fail.activeSelf);
		Assert.False(death.reward.activeSelf);
		// Twenty frames are two seconds; the digit staying at "5" shows that cancelling also stops
		// the countdown.
		frames(20);
		Assert.Equal("5", death.text.text);
		Assert.Equal(new[] { "interstitial Play" }, AndroidAppodealClient.screen);
	}

	[Fact]
	public void secondCrashFailsAndThirdRestartsWithTheSameRider()
	{
		level(3);
		GameObject crashed = bike();
		hit(crashed);
		// The second hit on the same bike skips the revive offer: the bike is destroyed, and the
		// level fails with audio and time stopped.
		hit(crashed);
		Assert.False(crashed);
		Assert.True(death.fail.activeSelf);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "interstitial Play" }, AndroidAppodealClient.screen);
		// A third crash needs a new object because the bike is gone; only the "Car" tag and a
		// collider matter.
		GameObject car = obj("car");
		car.tag = "Car";
		car.AddComponent<Collider>();
		hit(car);
		GameObject old = controller;
		// Two frames let the reload happen and the new scene's callback rebuild the controller.
		// The old controller being destroyed proves a reload, and playerNum 3 shows that the rider
		// stored by level(3) carried over.
		frames(2);
		Assert.False(old);
		Assert.Equal(3, get<spawnPlayer>().playerNum);
	}

	[Fact]
	public void otherTagsDoNothing()
	{
		level(1);
		GameObject stone = obj("stone");
		stone.tag = "stone";
		stone.AddComponent<Collider>();
		hit(stone);
		frames(1);
		// newFlag staying 0 and the revive panel staying hidden show that a collider without the
		// "Car" tag is ignored.
		Assert.Equal(0, PlayerPrefs.GetInt("newFlag"));
		Assert.False(death.reward.activeSelf);
	}

	[Fact]
	public void checkpointMovesTheRespawnPoseAndHandsOver()
	{
		level(1);
		GameObject first = obj("checkpoint 1"), pose = obj("pose");
		pose.transform.position = new Vector3(0, 2, 120);
		// This quaternion is a 90 degree turn about the vertical axis, so a pose whose rotation
		// was not copied would fail the next assertions.
		pose.transform.rotation = new Quaternion(0, 0.7071f, 0, 0.7071f);
		checkPoints pass = first.AddComponent<checkPoints>();
		pass.checkPoints1 = first;
		pass.checkPoints2 = obj("checkpoint 2", false);
		pass.playerPos = pose;
		pass.control = controller;
		first.SendMessage("OnTriggerEnter", bike().GetComponent<Collider>());
		Assert.Equal(pose.transform.position, get<spawnPlayer>().startPos);
		Assert.Equal(pose.transform.rotation, get<spawnPlayer>().startRot);
		// The passed checkpoint is destroyed and the next one activated, so each checkpoint fires
		// once.
		Assert.False(first);
		Assert.True(pass.checkPoints2.activeSelf);
	}

	[Fact]
	public void finishClearsTheLevel()
	{
		level(1);
		winGame win = add<winGame>("finish");
		win.levelClear = obj("level clear panel", false);
		// The finish shares the death collider's cfk object, so hiding it here also hides
		// death.cfk.
		win.cfk = death.cfk;
		win.gameObject.SendMessage("OnTriggerEnter", bike().GetComponent<Collider>());
		Assert.Equal(new[] { "interstitial Play" }, AndroidAppodealClient.screen);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		Assert.True(win.levelClear.activeSelf);
		Assert.False(win.cfk.activeSelf);
	}

	[Fact]
	public void clearedLevelsOpenTheNextAfterALoad()
	{
		List<Button> buttons = new List<Button>();
		SceneManager.sceneLoaded = (scene, mode) => {
			// The callback runs on every load of LevelSelect. Clearing keeps only the buttons of
			// the latest load, and those are what the assertions read after the reload.
			buttons.Clear();
			for (int n = 2; n <= 7; n++) {
				buttons.Add(add<Button>("level " + n));
				buttons[buttons.Count - 1].interactable = false;
			}
			controller = obj("controller");
			levelmanager levels = controller.AddComponent<levelmanager>();
			levels.level2 = buttons[0];
			levels.level3 = buttons[1];
			levels.level4 = buttons[2];
			levels.level5 = buttons[3];
			levels.level6 = buttons[4];
			levels.level7 = buttons[5];
		};
		Host.Scenes("LevelSelect");
		frames(1);
		// Before any level is cleared, level 2 stays locked.
		Assert.False(buttons[0].interactable);
		levelmanager levels = get<levelmanager>();
		levels.levelbutton1();
		levels.levelbutton2();
		levels.levelbutton3();
		levels.levelbutton4();
		levels.levelbutton5();
		levels.levelbutton6();
		// Unlocks show only after a load, so the scene is loaded again and run for two frames
		// before all six buttons are expected to be interactable. The file check shows the flags
		// were written to disk.
		SceneManager.LoadScene("LevelSelect");
		frames(2);
		Assert.All(buttons, b => Assert.True(b.interactable));
		Assert.Contains("level6=1", System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt")));
	}

	[Fact]
	public void chosenRiderSpawnsInTheLevelAndRestarts()
	{
		// playerButton4 on a separate selection object stores rider 4 under "play1", which level
		// then reads back.
		add<playerSelectManager>("selection").playerButton4();
		level(PlayerPrefs.GetInt("play1"));
		spawnPlayer spawn = get<spawnPlayer>();
		Assert.Equal(4, spawn.playerKey);
		Assert.Equal(new Vector3(0, 0, 0), bike().transform.position);
		frames(1);
		// One frame after spawning, "play1" is back at 0, so the choice is used up once the rider
		// is in the level.
		Assert.Equal(0, PlayerPrefs.GetInt("play1"));
		// A ragdoll is placed so the test can check that restart removes it along with the bike.
		GameObject first = bike(), ragDoll = Object.Instantiate(Host.Prefab("char_ragDoll"), new Vector3(), Quaternion.identity);
		spawn.startPos = new Vector3(0, 0, 50);
		Time.timeScale = 0;
		AudioListener.pause = true;
		// restart is expected to respawn at startPos (z 50 here) and undo the paused time and
		// audio set just above.
		spawn.restart();
		Assert.False(first);
		Assert.False(ragDoll);
		Assert.Equal(50, bike().transform.position.z);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		spawn.restartOnFail();
		Assert.Equal(new Vector3(0, 0, 0), spawn.startPos);
		// A frame after restartSetPlayer, "play1" holds the spawned rider (4) again, so a restart
		// keeps the same rider.
		get<playerSelectManager>().restartSetPlayer();
		frames(1);
		Assert.Equal(4, PlayerPrefs.GetInt("play1"));
		spawn.okay();
		get<playerSelectManager>().playerButton2();
		frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("play1"));
	}

	[Fact]
	public void choiceReachesTheLevelOnlyInItsFirstSecondAndOnlyForRiders1To5()
	{
		level(0);
		spawnPlayer spawn = get<spawnPlayer>();
		Assert.Null(bike());
		Assert.Equal(0, spawn.playerKey);
		// Ten frames are one second; after that, a new choice no longer reaches playerNum.
		frames(10);
		get<playerSelectManager>().playerButton1();
		frames(1);
		Assert.Equal(0, spawn.playerNum);
		// playerNum 6 lies outside 1 to 5, and okay is expected to spawn nothing for it.
		spawn.playerNum = 6;
		spawn.okay();
		Assert.Null(bike());
	}

	[Fact]
	public void previewSpawnsTheChosenRiderOnceAndALeftChoiceAtOnce()
	{
		// The preview reads "player1", a different key from the level's "play1".
		PlayerPrefs.SetInt("player1", 5);
		controller = obj("controller");
		playerSelectSpawn preview = controller.AddComponent<playerSelectSpawn>();
		preview.spawnPoint = obj("spawn point");
		preview.spawnPoint.transform.position = new Vector3(1, 2, 3);
		preview.player11 = preview.player21 = preview.player31 = preview.player41 = Host.Prefab("rider");
		preview.player51 = Host.Prefab("rider5");
		frames(1);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("rider5(Clone)").transform.position);
		preview.playerButton2();
		Assert.Equal(2, PlayerPrefs.GetInt("player1"));
		// A choice made after the first frame does not spawn at once; the rider appears two frames
		// later.
		Assert.Null(GameObject.Find("rider(Clone)"));
		frames(2);
		GameObject spawned = GameObject.Find("rider(Clone)");
		Assert.True(spawned);
		// Find misses the rider right after Destroy, so it is gone within the same frame.
		Object.Destroy(spawned);
		Assert.Null(GameObject.Find("rider(Clone)"));
	}
}
