/*
 * Spawns and respawns the selected character at a spawn point. playerNum is written by
 * playerSelectManager. okay instantiates the matching prefab, remembers it in playerKey, and sets
 * that manager's condition so it clears its stored selection. restart uses playerKey to remove
 * existing clones by name and create a fresh one at startPos. restartOnFail resets startPos and
 * startRot to the pose captured in Start.
 */
using UnityEngine;

public class spawnPlayer : MonoBehaviour {
	public GameObject spawnPoint;

	public Vector3 startPos;
	/// <summary>
	/// Copy of the Start-time pose, which restartOnFail copies back into startPos and startRot.
	/// </summary>
	public Vector3 startPosNew;

	public Quaternion startRot;
	public Quaternion startRotNew;
	
	public GameObject player1;

	public GameObject player2;

	public GameObject player3;

	public GameObject player4;

	public GameObject player5;
    
	public int playerNum;

	/// <summary>
	/// Number of the last prefab spawned by okay. It is 0 until then, and restart does nothing
	/// while it is outside 1 to 5.
	/// </summary>
	public int playerKey;
    
	public float timer;

	public GameObject playerSelectScript;

	// Use this for initialization
	void Start () {
		startPos = spawnPoint.transform.position;
		startRot = spawnPoint.transform.rotation;
		startPosNew = spawnPoint.transform.position;
		startRotNew = spawnPoint.transform.rotation;
    }

	// Update is called once per frame
	void Update () {

    }

	public void okay()
	{
		// A playerNum outside 1 to 5 spawns nothing and leaves playerKey and condition untouched.
		if (playerNum == 1) {
			Instantiate (player1, startPos, startRot);
			playerSelectScript.GetComponent<playerSelectManager>().condition = true;
			playerKey = 1;
			Debug.Log("success");
		}
		else if(playerNum == 2){
			Instantiate (player2, startPos, startRot);
			playerSelectScript.GetComponent<playerSelectManager>().condition = true;
			playerKey = 2;
			Debug.Log("success");
		}
		else if(playerNum == 3){
			Instantiate (player3, startPos, startRot);
			playerSelectScript.GetComponent<playerSelectManager>().condition = true;
			playerKey = 3;
			Debug.Log("success");
		}
		else if (playerNum == 4) {
			Instantiate (player4, startPos, startRot);
			playerSelectScript.GetComponent<playerSelectManager>().condition = true;
			playerKey = 4;
			Debug.Log("success");
		}
		else if (playerNum == 5) {
			Instantiate (player5, startPos, startRot);
			playerSelectScript.GetComponent<playerSelectManager>().condition = true;
			playerKey = 5;
			Debug.Log("success");
		}
    }

	public void restart()
	{
		if (playerKey == 1) {
			// Names are matched with the (Clone) suffix Unity gives instantiated objects.
			// GameObject.Find returns a single match, so each call removes only one bike and one
			// ragdoll.
			if (GameObject.Find ("rigid_bike(Clone)")) {
				Destroy (GameObject.Find ("rigid_bike(Clone)"));
			}
			Instantiate (player1, startPos, startRot);
			// Unpausing audio and restoring timeScale to 1 undoes a frozen state, such as the one
			// winGame sets when a level is cleared.
			AudioListener.pause = false;
			Time.timeScale = 1;
			if (GameObject.Find ("char_ragDoll(Clone)")) {
				Destroy (GameObject.Find ("char_ragDoll(Clone)"));
				
			}
		}
		else if (playerKey == 2) {
			if (GameObject.Find ("rigid_bike(Clone)")) {
				Destroy (GameObject.Find ("rigid_bike(Clone)"));
			}
			Instantiate (player2, startPos, startRot);
			AudioListener.pause = false;
			Time.timeScale = 1;
			if (GameObject.Find ("char_ragDoll(Clone)")) {
				Destroy (GameObject.Find ("char_ragDoll(Clone)"));
				
			}
		}
		else if (playerKey == 3) {
			if (GameObject.Find ("rigid_bike(Clone)")) {
				Destroy (GameObject.Find ("rigid_bike(Clone)"));
			}
			Instantiate (player3, startPos, startRot);
			AudioListener.pause = false;
			Time.timeScale = 1;
			if (GameObject.Find ("char_ragDoll(Clone)")) {
				Destroy (GameObject.Find ("char_ragDoll(Clone)"));
				
			}
		}
		else if (playerKey == 4) {
			if (GameObject.Find ("rigid_bike(Clone)")) {
				Destroy (GameObject.Find ("rigid_bike(Clone)"));
			}
			Instantiate (player4, startPos, startRot);
			AudioListener.pause = false;
			Time.timeScale = 1;
			if (GameObject.Find ("char_ragDoll(Clone)")) {
				Destroy (GameObject.Find ("char_ragDoll(Clone)"));
				
			}
		}
		else if (playerKey == 5) {
			if (GameObject.Find ("rigid_bike(Clone)")) {
				Destroy (GameObject.Find ("rigid_bike(Clone)"));
			}
			Instantiate (player5, startPos, startRot);
			AudioListener.pause = false;
			Time.timeScale = 1;
			if (GameObject.Find ("char_ragDoll(Clone)")) {
				Destroy (GameObject.Find ("char_ragDoll(Clone)"));
				
			}// if chr doll dey destroy
		}
	}

	public void restartOnFail()
    {
		// Discards any change made to startPos and startRot since Start.
		startPos = startPosNew;
		startRot = startRotNew;
    }
}
