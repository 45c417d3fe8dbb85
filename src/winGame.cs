/*
 * On any trigger entry, shows an interstitial, pauses audio and time, and swaps cfk for
 * levelClear.
 */
using UnityEngine;

public class winGame : MonoBehaviour {
    public GameObject levelClear;
    
	public GameObject cfk;

	void OnTriggerEnter()
    {
		GameObject.Find ("controller").GetComponent<adManager> ().ShowInterstitial ();
		AudioListener.pause = true;
		Time.timeScale = 0;
        levelClear.SetActive(true);
		cfk.SetActive (false);
    }
}
