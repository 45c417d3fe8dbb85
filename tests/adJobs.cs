/*
 * Checks the ad scripts against the stub ad client. Each test wires scripts onto new objects, runs
 * frames, sets the client's noConnection and closeEarly flags, then reads the client's screen log,
 * saved prefs and panel states. Rewarded results arrive a frame after a video is shown, because
 * the stub delivers them from onBeforeRender, so tests run frames before asserting.
 */
using AppodealAds.Unity.Android;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

// The ads, the rewarded videos and the first-run seeding.
public class adJobs : fresh
{
	static System.Collections.Generic.List<string> screen { get { return AndroidAppodealClient.screen; } }

	[Fact]
	public void startInitialisesTheMaskAndRegistersForVideos()
	{
		ads();
		// Start initializes the client with all three types, so registering the video listener
		// reports it as loaded straight away.
		Assert.Contains("loaded", output(() => frames(1)));
		Assert.True(Appodeal.isLoaded(Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.REWARDED_VIDEO));
	}

	[Fact]
	public void bannerShowsAtTheTopAndHides()
	{
		adManager ads = this.ads();
		frames(1);
		ads.ShowBanner();
		ads.HideBanner();
		Assert.Equal(new[] { "banner at the top", "banner hidden" }, screen);
	}

	[Fact]
	public void interstitialsShowFromSceneStartAndTheButtons()
	{
		ads();
		gameController game = controller.AddComponent<gameController>();
		game.playerFPS = controller;
		game.playerKey = obj("playerKey");
		add<startAds>("ads at start").control = controller;
		frames(1);
		game.adshow();
		game.exitAds();
		// One interstitial comes from startAds on the first frame, then one each from adshow and
		// exitAds, all at the Play placement.
		Assert.Equal(new[] { "interstitial Play", "interstitial Play", "interstitial Play" }, screen);
	}

	[Fact]
	public void videoAfterCrashRevivesAtTheRespawnPose()
	{
		level(2);
		GameObject crashed = bike();
		get<spawnPlayer>().startPos = new Vector3(0, 0, 50);
		hit(crashed);
		frames(15);
		// A video closed early pays nothing: the crashed bike stays and videoWatch remains 0.
		AndroidAppodealClient.closeEarly = true;
		get<adManager>().ShowRewarded();
		frames(3);
		Assert.True(crashed);
		Assert.Equal(0, PlayerPrefs.GetInt("videoWatch"));
		AndroidAppodealClient.closeEarly = false;
		get<adManager>().ShowRewarded();
		// The full video finishes on the next frame and sets newFlag to 4 at once. The revive
		// comes within the following 60 frames, spawning at startPos z 50 and destroying the
		// crashed bike.
		frames(1);
		Assert.Equal(4, PlayerPrefs.GetInt("newFlag"));
		frames(60);
		Assert.False(crashed);
		Assert.Equal(50, bike().transform.position.z);
		Assert.False(death.fail.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("videoWatch"));
	}

	[Fact]
	public void withNoConnectionNothingShowsButThePopups()
	{
		AndroidAppodealClient.noConnection = true;
		adManager ads = this.ads();
		Assert.Contains("failed", output(() => frames(1)));
		ads.ShowInterstitial();
		ads.ShowBanner();
		Assert.Empty(screen);
		ads.ShowRewarded();
		Assert.True(ads.popupMsg.activeSelf);
		Assert.Equal("Open your Internet to watch video and continue", ads.popupText.text);
		// The no-connection popup is still up after 1.5 s of game time and gone by 2.5 s.
		frames(15);
		Assert.True(ads.popupMsg.activeSelf);
		frames(10);
		Assert.False(ads.popupMsg.activeSelf);
		ads.showRewardforPlayer2();
		Assert.Equal("Open your Internet to watch video and unlock player", ads.popupText.text);
	}

	/// <summary>
	/// Seeds the unlock counts first, then wires one unlock manager in which riders 3 to 5 share
	/// their lock, button and panel objects.
	/// </summary>
	void selection()
	{
		add<resetValue>("seed");
		frames(1);
		ads();
		manager();
		unlockManager unlock = controller.AddComponent<unlockManager>();
		unlock.unlock2 = obj("lock 2");
		unlock.selectBtn2 = obj("select 2", false);
		unlock.rewarded2 = obj("reward panel 2", false);
		unlock.unlock3 = unlock.unlock4 = unlock.unlock5 = obj("locks");
		unlock.selectBtn3 = unlock.selectBtn4 = unlock.selectBtn5 = obj("select buttons", false);
		unlock.rewarded3 = unlock.rewarded4 = unlock.rewarded5 = obj("reward panels", false);
		frames(1);
	}

	[Fact]
	public void twoVideosUnlockRiderTwo()
	{
		selection();
		unlockManager unlock = get<unlockManager>();
		unlock.rewardedVedio2();
		Assert.True(unlock.rewarded2.activeSelf);
		get<adManager>().showRewardforPlayer2();
		// Rider 2 is seeded at 2 videos. The first leaves "1" on the counter with the lock still
		// on. The second reaches 0, hides the lock and reward panel and shows the select button.
		frames(2);
		Assert.Equal("1", managerScript.Instance.player2Text.text);
		Assert.True(unlock.unlock2.activeSelf);
		get<adManager>().showRewardforPlayer2();
		frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("unlock_player2"));
		Assert.False(unlock.unlock2.activeSelf);
		Assert.True(unlock.selectBtn2.activeSelf);
		Assert.False(unlock.rewarded2.activeSelf);
		unlock.rewardedVedio2();
		unlock.offReward2();
		Assert.False(unlock.rewarded2.activeSelf);
	}

	[Fact]
	public void eachVideoCreditsTheRiderSetLast()
	{
		selection();
		adManager ads = get<adManager>();
		ads.showRewardforPlayer3();
		frames(1);
		ads.showRewardforPlayer4();
		frames(1);
		ads.showRewardforPlayer5();
		frames(1);
		ads.ShowNonskippable();
		frames(2);
		// Seeded at 3, 4 and 5, riders 3 and 4 each lose one. Rider 5 loses two because
		// ShowNonskippable credits the rider set last, and unlockPlayer5 reads 2.
		Assert.Equal(2, PlayerPrefs.GetInt("unlock_player3"));
		Assert.Equal(3, PlayerPrefs.GetInt("unlock_player4"));
		Assert.Equal(3, PlayerPrefs.GetInt("unlock_player5"));
		Assert.Equal(2, PlayerPrefs.GetInt("unlockPlayer5"));
	}

	[Fact]
	public void firstRunSeedsOncePerInstallAndResetWritesItsKeys()
	{
		resetValue seed = add<resetValue>("seed");
		frames(1);
		Assert.Equal(new[] { 2, 3, 4, 5, 0, 1 }, new[] { PlayerPrefs.GetInt("unlock_player2"), PlayerPrefs.GetInt("unlock_player3"),
			PlayerPrefs.GetInt("unlock_player4"), PlayerPrefs.GetInt("unlock_player5"), PlayerPrefs.GetInt("videoWatch"), PlayerPrefs.GetInt("checkVal") });
		PlayerPrefs.SetInt("unlock_player2", 0);
		add<resetValue>("seed again");
		// The second seeder leaves the changed 0 in place, so seeding happens only once per
		// install.
		frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("unlock_player2"));
		seed.reset();
		Assert.Equal(2, PlayerPrefs.GetInt("unlockgun3"));
		Assert.Equal(2, PlayerPrefs.GetInt("unlock2"));
	}
}
