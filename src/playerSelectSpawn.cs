/*
 * Spawns one character prefab per selection at a cached spawn pose. A button stores 1 to 5 in
 * playerNumber and under the key player1. The next Update instantiates the matching prefab, then
 * resets both the field and the pref to 0, so each selection spawns once. A nonzero value left in
 * the pref causes a spawn on the first Update after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerSelectSpawn : MonoBehaviour {
	public Button player1, player2, player3, player4, player5;
    
	public GameObject controller;

	public int playerNumber;

	public GameObject spawnPoint;

	public Vector3 startPos;

	public Quaternion startRot;

	/// <summary>
	/// Prefabs player11 to player51 match selection numbers 1 to 5.
	/// </summary>
	public GameObject player11;

	public GameObject player21;

	public GameObject player31;

	public GameObject player41;

	public GameObject player51;

	public float timer;

	// Use this for initialization
	void Start () {
		playerNumber = PlayerPrefs.GetInt ("player1", playerNumber);
		// The pose is read only once here, so moving spawnPoint later does not change where
		// characters appear.
		startPos = spawnPoint.transform.position;
		startRot = spawnPoint.transform.rotation;
	}

	// Update is called once per frame
	void Update () {
		// For example, playerButton3 sets 3. The next frame creates player31 and writes 0, so
		// later frames fall through every branch.
		if (playerNumber == 1) {
			Debug.Log ("player 1");
			Instantiate (player11, startPos, startRot);
			playerNumber = 0;
			PlayerPrefs.SetInt ("player1", playerNumber);
		}
		else if (playerNumber == 2) {
			Debug.Log ("player 2");
			Instantiate (player21, startPos, startRot);
			playerNumber = 0;
			PlayerPrefs.SetInt ("player1", playerNumber);
		}
		else if (playerNumber == 3) {
			Debug.Log ("player 3");
			Instantiate (player31, startPos, startRot);
			playerNumber = 0;
			PlayerPrefs.SetInt ("player1", playerNumber);
		}
		else if (playerNumber == 4) {
			Debug.Log ("player 4");
			Instantiate (player41, startPos, startRot);
			playerNumber = 0;
			PlayerPrefs.SetInt ("player1", playerNumber);
		}
		else if (playerNumber == 5) {
			Debug.Log ("player 5");
			Instantiate (player51, startPos, startRot);
			playerNumber = 0;
			PlayerPrefs.SetInt ("player1", playerNumber);
		}
	}

	public void playerButton1()
	{
		playerNumber = 1;
		PlayerPrefs.SetInt("player1", playerNumber);
	}

	public void playerButton2()
	{
		playerNumber = 2;
		PlayerPrefs.SetInt ("player1", playerNumber);
	}

	public void playerButton3()
	{
		playerNumber = 3;
		PlayerPrefs.SetInt("player1", playerNumber);
	}
	
	public void playerButton4()
	{
		playerNumber = 4;
		PlayerPrefs.SetInt("player1", playerNumber);
	}
	
	public void playerButton5()
	{
		playerNumber = 5;
		PlayerPrefs.SetInt ("player1", playerNumber);
	}
}
