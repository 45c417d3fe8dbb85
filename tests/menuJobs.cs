/*
 * Exercises the menu controller and several small scene scripts: the objective, pause, exit,
 * scene-loading buttons, store links, the menu camera, rear suspension, the restart button hider,
 * camera cleanup and the restart flag. menu builds a controller with a gameController and its
 * screens and stores it in game. In buttonsLoadTheirScenes the sceneLoaded callback calls menu
 * again, so game follows each newly loaded scene. The motion tests place targets, run one frame of
 * 0.1 s and compare transforms with worked values.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Menus, navigation, links and the small scripts on the bike and camera.
public class menuJobs : fresh
{
	/// <summary>
	/// Set by menu and reset on each scene load in buttonsLoadTheirScenes, so taps reach the
	/// controller of the current scene.
	/// </summary>
	gameController game;

	gameController menu()
	{
		controller = obj("controller");
		game = controller.AddComponent<gameController>();
		game.playerKey = obj("playerKey");
		game.loadingscreen = obj("loading screen", false);
		game.startscreen = obj("start screen");
		return game;
	}

	[Fact]
	public void objectiveHoldsTimeUntilOkThenPauseResumeAndExit()
	{
		menu();
		GameObject objective = game.GameObjective = obj("objective");
		game.empty = obj("empty");
		game.onscreen = obj("controls", false);
		game.pausescreen = obj("pause panel", false);
		game.player = obj("player");
		game.exitui = obj("exit panel", false);
		game.fail = obj("fail panel");
		frames(1);
		// On the first frame the objective holds time at 0 and hides playerKey until ok is tapped.
		Assert.Equal(0, Time.timeScale);
		Assert.False(game.playerKey.activeSelf);
		game.ok();
		Assert.Equal(1, Time.timeScale);
		Assert.False(objective.activeSelf);
		Assert.True(game.onscreen.activeSelf);
		game.pausebutton();
		// The array lists, in order, the player, controls, pause panel and audio pause: pausing
		// hides the first two and turns on the last two.
		Assert.Equal(new[] { false, false, true, true }, new[] { game.player.activeSelf, game.onscreen.activeSelf, game.pausescreen.activeSelf, AudioListener.pause });
		Assert.Equal(0, Time.timeScale);
		game.resumebutton();
		Assert.Equal(new[] { true, true, false, false }, new[] { game.player.activeSelf, game.onscreen.activeSelf, game.pausescreen.activeSelf, AudioListener.pause });
		Assert.Equal(1, Time.timeScale);
		game.restartNew();
		Assert.False(game.fail.activeSelf);
		game.exit();
		Assert.True(game.exitui.activeSelf);
		game.No();
		Assert.False(game.exitui.activeSelf);
		game.yes();
		// After yes quits, the host refuses to run further frames.
		Assert.False(Host.Frames(1, 0.1f));
	}

	[Fact]
	public void buttonsLoadTheirScenes()
	{
		controller control = null;
		// The scene's objects are rebuilt on each load, so the loading screen and controller
		// checked after each tap belong to the scene just loaded.
		SceneManager.sceneLoaded = (scene, mode) => {
			menu();
			control = add<controller>("bike controller");
			control.player = obj("bike");
			control.player.AddComponent<Rigidbody>().isKinematic = true;
			add<toMainMenu>("back button");
		};
		Host.Scenes("Start", "characterSelection", "LevelSelect", "level01", "level02", "level03", "level04", "level05",
			"level06", "level07", "level08", "level09", "level10", "BPK_MainMenu");
		nextLevel next = add<nextLevel>("next");
		(Action tap, string scene, bool loading)[] taps = {
			(() => game.playSelection(), "characterSelection", false), (() => game.nextbutton(), "LevelSelect", false),
			(() => game.restartbutton(), "LevelSelect", false), (() => game.mainmenu(), "Start", true),
			(() => game.playSelectgame(), "characterSelection", true), (() => game.backtoSelection(), "characterSelection", true),
			(() => game.playgame(), "LevelSelect", true), (() => game.back(), "Start", true), (() => game.levelSelect(), "LevelSelect", true),
			(() => game.level1(), "level01", true), (() => game.level2(), "level02", true), (() => game.level3(), "level03", true),
			(() => game.level4(), "level04", true), (() => game.level5(), "level05", true), (() => game.level6(), "level06", true),
			(() => game.level7(), "level07", true), (() => game.level8(), "level08", true), (() => game.level9(), "level09", true),
			(() => game.level10(), "level10", true), (() => next.nextbutton(), "level01", false), (() => next.prebutton(), "characterSelection", false),
			(() => control.restartbutton(), "characterSelection", false), (() => Host.PressKey(KeyCode.Escape), "BPK_MainMenu", false),
		};
		// Each tap must show the loading screen at once exactly when the tuple's flag says so.
		// After one frame the old controller must be destroyed and the named scene active.
		foreach ((Action tap, string scene, bool loading) in taps) {
			GameObject before = controller;
			tap();
			Assert.Equal(loading, game.loadingscreen.activeSelf);
			frames(1);
			Assert.False(before);
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
		}
		// With time stopped, next is expected to restart it and release the kinematic bike.
		Time.timeScale = 0;
		control.next();
		Assert.Equal(1, Time.timeScale);
		Assert.False(control.player.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void storeLinksOpenTheirPages()
	{
		menu();
		// Opening a link writes its address to the console here, so the output of the three calls
		// is captured and searched for each page.
		string opened = output(() => { game.moregames(); game.rate(); game.privacyPolicy(); });
		Assert.Contains("https://play.google.com/store/apps/developer?id=Example+Studio", opened);
		Assert.Contains("https://play.google.com/store/apps/details?id=com.example.stuntbike", opened);
		Assert.Contains("https://sites.google.com/view/examplestudio/home", opened);
	}

	[Fact]
	public void menuCameraEasesTowardItsTarget()
	{
		menuCameraControl eye = add<menuCameraControl>("Main Camera");
		eye.currentPos = obj("view").transform;
		eye.currentPos.position = new Vector3(10, 0, 0);
		eye.currentPos.rotation = new Quaternion(0, 1, 0, 0);
		eye.speed = 0.5f;
		// With speed 0.5 the camera covers half the gap in one frame: from 0 toward x 10 it
		// reaches 5, and half of the 180 degree turn about y is 90 degrees, so y is about 0.7071.
		frames(1);
		Assert.Equal(5, eye.transform.position.x);
		Assert.Equal(0.7071f, eye.transform.rotation.y, 3);
		// The other view sits at the origin, so one more frame halves the gap from 5 to 2.5.
		eye.setPos(obj("other view").transform);
		frames(1);
		Assert.Equal(2.5f, eye.transform.position.x);
	}

	[Fact]
	public void rearSuspensionTurnsAndScalesTheSpring()
	{
		rear_suspensionAmmo arm = add<rear_suspensionAmmo>("swing arm");
		arm.target = obj("axle").transform;
		// The axle lies along +x, so facing it takes a 90 degree turn about y, with both y and w
		// about 0.7071.
		arm.target.position = new Vector3(5, 0, 0);
		arm.ammoSpring = obj("spring").transform;
		arm.pendulumAngle = obj("pendulum").transform;
		arm.pendulumAngle.localRotation = new Quaternion(0.05f, 0, 0, 0.9987f);
		frames(1);
		Assert.Equal(0.7071f, arm.transform.rotation.y, 3);
		Assert.Equal(0.7071f, arm.transform.rotation.w, 3);
		// With the pendulum tilted slightly about x, the spring is expected at 0.25 on y.
		Assert.Equal(0.25f, arm.ammoSpring.localScale.y, 3);
	}

	[Fact]
	public void restartButtonHidesAfterThreeCallsUntilShown()
	{
		hideRestartButton hider = add<hideRestartButton>("hud");
		hider.RestartButton = obj("restart", false);
		// The button starts inactive, but the first frame shows it.
		frames(1);
		Assert.True(hider.RestartButton.activeSelf);
		hider.HideButton();
		hider.HideButton();
		// Two calls leave the button shown; the third hides it, and ShowButton brings it back.
		frames(1);
		Assert.True(hider.RestartButton.activeSelf);
		hider.HideButton();
		frames(1);
		Assert.False(hider.RestartButton.activeSelf);
		hider.ShowButton();
		frames(1);
		Assert.True(hider.RestartButton.activeSelf);
	}

	[Fact]
	public void cameraCloseDestroysTheFirstCameraOnly()
	{
		// Both objects are named "Camera"; only the one created first is destroyed.
		GameObject first = obj("Camera"), second = obj("Camera");
		add<cameraClose>("closer");
		frames(1);
		Assert.False(first);
		Assert.True(second);
		// After the reset no camera exists, and the frame must run without printing an error.
		Host.Reset();
		add<cameraClose>("closer");
		Assert.DoesNotContain("Error", output(() => frames(1)));
	}

	[Fact]
	public void restartPlayerLeavesTheFlagCleared()
	{
		restartPlayer restarter = add<restartPlayer>("restart");
		restarter.gameScenario = obj("gameScenario");
		controlHub hub = restarter.gameScenario.AddComponent<controlHub>();
		hub.restartBike = true;
		// restart clears the hub's restartBike flag, which was set just before.
		restarter.restart();
		Assert.False(hub.restartBike);
	}
}
