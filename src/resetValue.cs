/*
 * Seeds PlayerPrefs on the first run. While "checkVal" is 0, Update sets the remaining videos for
 * characters 2 to 5 to 2, 3, 4 and 5 and zeroes the watch counters. It then sets checkVal to 1 so
 * the seeding happens only once.
 */
using UnityEngine;

public class resetValue : MonoBehaviour {
	int check;
	// Use this for initialization
	void Start () {
		check = PlayerPrefs.GetInt ("checkVal");
	}
	
	// Update is called once per frame
	void Update () {
		if(check==0){
			
			PlayerPrefs.SetInt ("unlock_player2", 2);
			PlayerPrefs.SetInt ("unlock_player3", 3);
			PlayerPrefs.SetInt ("unlock_player4", 4);
			PlayerPrefs.SetInt ("unlock_player5", 5);
			PlayerPrefs.SetInt ("videoWatch",0 );
			PlayerPrefs.SetInt ("unlockPlayer2",0 );
			PlayerPrefs.SetInt ("unlockPlayer3",0 );
			PlayerPrefs.SetInt ("unlockPlayer4",0 );
			PlayerPrefs.SetInt ("unlockPlayer5",0 );

			PlayerPrefs.SetInt ("checkVal",1 );
			check = 1;
		}
	}
	/// <summary>
	/// Sets videoWatch back to 0 along with four other keys, and leaves the unlock_playerN counts
	/// as they are.
	/// </summary>
	public void reset(){
		PlayerPrefs.SetInt ("unlockgun3", 2);
		PlayerPrefs.SetInt ("unlockgun2", 2);
		PlayerPrefs.SetInt ("videoWatch",0 );
		PlayerPrefs.SetInt ("unlock3", 2);
		PlayerPrefs.SetInt ("unlock2", 2);
	}
}
