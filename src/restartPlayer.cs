using UnityEngine;

public class restartPlayer : MonoBehaviour {
	public GameObject gameScenario;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void restart()
    {
		// Set and cleared in one call, so controlHub sees true only if it reads the flag during
		// this call, never in a later frame.
		gameScenario.GetComponent<controlHub> ().restartBike = true;
		gameScenario.GetComponent<controlHub> ().restartBike = false;
    }
}
