/*
 * Holds the chosen character number, saved under the key play1, and forwards it to the spawnPlayer
 * component on controller. Buttons set and save the number and clear condition. spawnPlayer.okay
 * later sets condition, and from then on Update zeroes the number and its pref every frame until a
 * button press or restartSetPlayer clears condition again.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerSelectManager : MonoBehaviour {
	public Button play1, play2, play3, play4, play5;
    
	public GameObject controller;

	public int playerNumber;

	public bool condition;

	public float timer;

	// Use this for initialization
	void Start () {
		playerNumber = PlayerPrefs.GetInt ("play1", playerNumber);
	}

	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// Forwarding runs only while timer is at most 1, which is the first second of scaled game
		// time if timer starts at 0. Later button presses are saved but not pushed to spawnPlayer,
		// and a number outside 1 to 5 leaves playerNum unchanged.
		if(timer<=1){
			if (playerNumber == 1) {
				Debug.Log ("player 1");
				this.controller.GetComponent<spawnPlayer>().playerNum = 1;
		    }
			else if (playerNumber == 2) {
				Debug.Log ("player 2");
				this.controller.GetComponent<spawnPlayer>().playerNum = 2;
		    }
			else if (playerNumber == 3) {
				Debug.Log ("player 3");
				this.controller.GetComponent<spawnPlayer>().playerNum = 3;
		    }
			else if (playerNumber == 4) {
				Debug.Log ("player 4");
				this.controller.GetComponent<spawnPlayer>().playerNum = 4;
			}
			else if (playerNumber == 5) {
				Debug.Log ("player 5");
				this.controller.GetComponent<spawnPlayer>().playerNum = 5;
		    }
		}
		if (condition == true) {
			playerNumber = 0;
			PlayerPrefs.SetInt ("play1", playerNumber);
		}
	}

	public void playerButton1()
    {
		playerNumber = 1;
        PlayerPrefs.SetInt("play1", playerNumber);
		condition = false;
    }

	public void playerButton2()
    {
		playerNumber = 2;
		PlayerPrefs.SetInt ("play1", playerNumber);
		condition = false;
	}

	public void playerButton3()
    {
		playerNumber = 3;
		PlayerPrefs.SetInt("play1", playerNumber);
		condition = false;
	}

	public void playerButton4()
    {
		playerNumber = 4;
		PlayerPrefs.SetInt("play1", playerNumber);
		condition = false;
	}

	public void playerButton5()
    {
		playerNumber = 5;
		PlayerPrefs.SetInt ("play1", playerNumber);
		condition = false;
    }

	public void restartSetPlayer()
    {
		condition = false;
		// Reads the number back from spawnPlayer, so the pref again holds the last spawned
		// character rather than the 0 written while condition was set.
		playerNumber = this.controller.GetComponent<spawnPlayer> ().playerNum;
		PlayerPrefs.SetInt ("play1", playerNumber);
    }
}
