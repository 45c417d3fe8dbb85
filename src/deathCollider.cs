/*
 * Counts car hits in the shared PlayerPrefs key newFlag and picks the outcome. The first hit
 * freezes the bike and opens a timed reward panel, the second shows the fail panel and stops time,
 * and the third restarts the player. Update polls the key every frame: a stored 4 respawns the
 * player, and the fail screen opens once the countdown coroutines bring myTimer to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class deathCollider : MonoBehaviour
{
	public int myTimer = 5;
	public GameObject reward, fail, cfk;
	public int flag;
	public Text text;
	public bool stop1;

	// Start is called before the first frame update
	void Start()
	{
		// Clears the stored count on each scene start so hits from an earlier run do not carry
		// over.
		flag = 0;
		PlayerPrefs.SetInt("newFlag", flag);
		flag = PlayerPrefs.GetInt("newFlag");
	}

	// Update is called once per frame
	void Update()
	{
		flag = PlayerPrefs.GetInt("newFlag");
		if (myTimer == 0)
		{
			reward.SetActive(false);
			fail.SetActive(true);
			cfk.SetActive(false);
			stop1 = true;
			// Moving off zero keeps this branch from running again on later frames.
			myTimer = 1;
			GameObject.Find("controller").GetComponent<adManager>().ShowInterstitial();
		}
		if (flag == 4)
		{
			Debug.Log("true");
			stop1 = true;
			reward.SetActive(false);
			cfk.SetActive(true);
			GameObject.Find("controller").GetComponent<spawnPlayer>().restart();
			myTimer = 5;
			PlayerPrefs.SetInt("newFlag", 1);
		}
	}
	public void cancelBtn()
	{
		stop1 = true;
		reward.SetActive(false);
		fail.SetActive(true);
		cfk.SetActive(false);
		GameObject.Find("controller").GetComponent<adManager>().ShowInterstitial();
	}
	IEnumerator countdown()
	{
		if (stop1 == false)
		{
			text.text = myTimer.ToString();
			// Together with nextSecond this ticks once a second; with myTimer at 5 the panel shows
			// 5 down to 1, and the fifth tick leaves 0 for Update.
			yield return new WaitForSeconds(1);
			myTimer = myTimer - 1;
			StartCoroutine(nextSecond());
		}
	}

	IEnumerator nextSecond()
	{
		if (stop1 == false)
		{
			yield return new WaitForSeconds(0f);
			StartCoroutine(countdown());
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Car")
		{
			PlayerPrefs.SetInt("newFlag", flag + 1);
			flag = PlayerPrefs.GetInt("newFlag");
			if (flag == 2)
			{
				Destroy(other.gameObject);
				GameObject.Find("controller").GetComponent<adManager>().ShowInterstitial();
				fail.SetActive(true);
				AudioListener.pause = true;
				Time.timeScale = 0;
				cfk.SetActive(false);
			}
			else if (flag == 1)
			{
				reward.SetActive(true);
				cfk.SetActive(false);
				GameObject.Find("rigid_bike(Clone)").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("collider").SetActive(false);
				StartCoroutine(countdown());
				PlayerPrefs.SetInt("newFlag", 1);
			}
			else if(flag == 3)
			{
				GameObject.Find("controller").GetComponent<playerSelectManager>().restartSetPlayer();
				GameObject.Find("controller").GetComponent<gameController>().restartbutton();
			}
		}
		else if (other.tag == "stone")
		{

		}
	}
}
