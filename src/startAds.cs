using UnityEngine;

public class startAds : MonoBehaviour {

	public GameObject control;
	// Use this for initialization
	void Start () {
		// Shows nothing if the interstitial has not loaded yet; there is no retry.
		control.GetComponent<adManager>().ShowInterstitial ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
