/*
 * Keeps character-unlock progress and the video-watch count, loading them from PlayerPrefs in
 * Start and exposing them through properties that save on every set. Each character has two keys:
 * "unlockPlayerN" counts videos watched for it, and "unlock_playerN" counts videos still needed,
 * which is shown in the playerNText label. Awake stores the first copy in the static Instance,
 * which adManager uses to reach these properties.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class managerScript : MonoBehaviour {

	public Text player2Text; 
	public Text player3Text; 
	public Text player4Text; 
	public Text player5Text; 
	public static managerScript Instance { get; private set; }
	int player2;
	int player3;
	int player4;
	int player5;
	int watchvideo;


	/// <summary>
	/// Remaining videos per character; unlockManager treats 0 as unlocked.
	/// </summary>
	public int player2txt;
	public int player3txt;
	public int player4txt;
	public int player5txt;
	void Start(){
		watchvideo = PlayerPrefs.GetInt ("videoWatch");
		player2 = PlayerPrefs.GetInt ("unlockPlayer2");
		player3 = PlayerPrefs.GetInt ("unlockPlayer3");
		player4 = PlayerPrefs.GetInt ("unlockPlayer4");
		player5 = PlayerPrefs.GetInt ("unlockPlayer5");

		player2txt = PlayerPrefs.GetInt ("unlock_player2");
		player3txt = PlayerPrefs.GetInt ("unlock_player3");
		player4txt = PlayerPrefs.GetInt ("unlock_player4");
		player5txt = PlayerPrefs.GetInt ("unlock_player5");
		player2Text.text = player2txt.ToString ();
		player3Text.text = player3txt.ToString ();
		player4Text.text = player4txt.ToString ();
		player5Text.text = player5txt.ToString ();

	}

	/// <summary>
	/// Every set lowers the remaining count by exactly one, whatever value is assigned. For
	/// example, remaining 2 becomes 1, and the label shows "1". Nothing here stops it from going
	/// below 0.
	/// </summary>
	public int player_2{
		get{return player2;}
		set{player2 = value;
			PlayerPrefs.SetInt ("unlockPlayer2",player2);
			player2txt--;
			PlayerPrefs.SetInt ("unlock_player2",player2txt);
			player2Text.text = player2txt.ToString ();
		}
	}
	public int player_3{
		get{return player3;}
		set{player3 = value;
			PlayerPrefs.SetInt ("unlockPlayer3",player3);
			player3txt--;
			PlayerPrefs.SetInt ("unlock_player3",player3txt);
			player3Text.text = player3txt.ToString ();
			Debug.Log (player3+"="+player3txt);
		}
	}
	public int player_4{
		get{return player4;}
		set{player4 = value;
			PlayerPrefs.SetInt ("unlockPlayer4",player4);
			player4txt--;
			PlayerPrefs.SetInt ("unlock_player4",player4txt);
			player4Text.text = player4txt.ToString ();
		}
	}
	public int player_5{
		get{return player5;}
		set{player5 = value;
			PlayerPrefs.SetInt ("unlockPlayer5",player5);
			player5txt--;
			PlayerPrefs.SetInt ("unlock_player5",player5txt);
			player5Text.text = player5txt.ToString ();
		}
	}

	/// <summary>
	/// Saves to "videoWatch" at once and logs the value read back from PlayerPrefs.
	/// </summary>
	public int	Videowatch{
		get{
			return watchvideo;
		}
		set{watchvideo = value;
			PlayerPrefs.SetInt ("videoWatch", watchvideo);
			Debug.Log (PlayerPrefs.GetInt ("videoWatch"));
		
		}
	}
	void Awake(){
		// Only the first copy becomes Instance; later copies stay in the scene but are never
		// reached through it.
		if(Instance == null){
			Instance = this; 
		}else{
			
		}
	}





}
