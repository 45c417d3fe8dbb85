/*
 * Sets up Appodeal for interstitials, banners and rewarded videos on start, and registers this
 * component as the rewarded-video listener. Each show method shows an ad only when one is loaded.
 * The rewarded-video methods store in checkPlayer what the reward is for, or show a two-second
 * popup when no video is ready. When a video finishes, onRewardedVideoFinished reads checkPlayer
 * and raises one counter through managerScript.Instance, so that singleton must already exist. The
 * show methods and the callback share checkPlayer, so the last request to set it decides the
 * reward.
 */
using UnityEngine;
using System.Collections;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.UI;
public class adManager:MonoBehaviour,IRewardedVideoAdListener{
	public int checkPlayer;
	public GameObject popupMsg;
	public Text popupText;
	// Use this for initialization

		
	void Start () {
		string appKey = "YOUR_APPODEAL_APP_KEY";
		Appodeal.disableLocationPermissionCheck ();
		Appodeal.setTesting(false);
		// The ad types are bit flags combined with |, so a single initialize call covers all
		// three.
		Appodeal.initialize(appKey,Appodeal.INTERSTITIAL | Appodeal.BANNER | Appodeal.REWARDED_VIDEO);
		// Routes rewarded-video events to the on... methods below, which is how a finished video
		// reaches onRewardedVideoFinished.
		Appodeal.setRewardedVideoCallbacks(this);
	}

	public void ShowBanner(){
		
		if(Appodeal.isLoaded(Appodeal.BANNER)){
			Appodeal.show(Appodeal.BANNER_TOP);
		}
	}
	public void HideBanner(){
		Appodeal.hide(Appodeal.BANNER);
	}
	public void ShowInterstitial(){
		
		if(Appodeal.isLoaded(Appodeal.INTERSTITIAL)){
			Appodeal.show(Appodeal.INTERSTITIAL,"Play");
		}
	}
	public void ShowRewarded(){
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO)){
			Appodeal.show(Appodeal.REWARDED_VIDEO);
			// 0 makes a finished video revive the rider and count toward Videowatch instead of a
			// character unlock.
			checkPlayer = 0;
			// GameObject.Find returns null if no active object has this exact name, and the
			// chained GetComponent call would then throw.
			GameObject.Find ("Death collider").GetComponent<deathCollider> ().stop1 = true;
		}else{
			// Popup turns popupMsg on at once, so the text set on the next line is visible for the
			// whole two seconds.
			StartCoroutine (Popup ());
			popupText.text="Open your Internet to watch video and continue";

		}
	}


	/// <summary>
	/// Leaves checkPlayer unchanged, so a finished video here grants whatever reward the previous
	/// rewarded request chose.
	/// </summary>
	public void ShowNonskippable(){
		
		
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO)){
			Appodeal.show(Appodeal.REWARDED_VIDEO);
		}
	}

	public void onRewardedVideoLoaded() {
		print ("loaded");
	}
	
	public void onRewardedVideoFailedToLoad() {
		print ("failed");
	}
	
	public void onRewardedVideoShown() {
		print("shown");
	}
	
	public void onRewardedVideoClosed(bool finished) {
		print("closed");
		
	}
	
	public void onRewardedVideoFinished(int amount, string name) {
		
		// Values 2 to 5 go to the matching managerScript property, whose setter also lowers that
		// character's remaining-video count by one; any other value grants nothing. For example,
		// with checkPlayer 3 and unlock_player3 at 3, player_3 is raised and the remaining count
		// drops to 2.
		if(checkPlayer==2){
			managerScript.Instance.player_2++;
		}else if(checkPlayer==3){
			managerScript.Instance.player_3++;
		}else if(checkPlayer==4){
			managerScript.Instance.player_4++;
		}else if(checkPlayer==5){
			managerScript.Instance.player_5++;
		}else if(checkPlayer==0){
			managerScript.Instance.Videowatch++;
			PlayerPrefs.SetInt ("newFlag", 4);
		}
	}
	public void showRewardforPlayer2(){
		
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO)){
			Appodeal.show(Appodeal.REWARDED_VIDEO);
			 checkPlayer = 2;

		}else{
			StartCoroutine (Popup ());
			popupText.text="Open your Internet to watch video and unlock player";
		}
	}
	public void showRewardforPlayer3(){
		
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO)){
			Appodeal.show(Appodeal.REWARDED_VIDEO);
			checkPlayer = 3;
			
		}else{
			StartCoroutine (Popup ());
			popupText.text="Open your Internet to watch video and unlock player";
		}
	}
	public void showRewardforPlayer4(){
		
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO)){
			Appodeal.show(Appodeal.REWARDED_VIDEO);
			checkPlayer = 4;
			
		}else{
			StartCoroutine (Popup ());
			popupText.text="Open your Internet to watch video and unlock player";
		}
	}
	public void showRewardforPlayer5(){
		
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO)){
			Appodeal.show(Appodeal.REWARDED_VIDEO);
			checkPlayer = 5;
			
		}else{
			StartCoroutine (Popup ());
			popupText.text="Open your Internet to watch video and unlock player";
		}
	}
	/// <summary>
	/// Not stopped by later calls, so a second popup started within two seconds is hidden when the
	/// first one's wait ends.
	/// </summary>
	IEnumerator Popup(){
		popupMsg.SetActive (true);
		yield return new WaitForSeconds (2);
		popupMsg.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
