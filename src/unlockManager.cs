/*
 * Each frame reads the remaining-video counts from the unlock_playerN keys. For any character
 * whose count is 0, it hides the lock object and rewarded panel and shows the select button. The
 * rewardedVedioN and offRewardN methods only show or hide each character's rewarded panel, so for
 * an unlocked character Update hides that panel again on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class unlockManager : MonoBehaviour {
	public GameObject unlock2;
	public GameObject unlock3;
	public GameObject unlock4;
	public GameObject unlock5;

	public GameObject selectBtn2;
	public GameObject selectBtn3;
	public GameObject selectBtn4;
	public GameObject selectBtn5;

	public GameObject rewarded2;
	public GameObject rewarded3;
	public GameObject rewarded4;
	public GameObject rewarded5;

	public int player2;
	public int player3;
	public int player4;
	public int player5;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		player2 = PlayerPrefs.GetInt ("unlock_player2");
	player3= PlayerPrefs.GetInt ("unlock_player3");
	player4= PlayerPrefs.GetInt ("unlock_player4");
	player5= PlayerPrefs.GetInt ("unlock_player5");

		// Only a count of exactly 0 unlocks. Nothing here re-locks a character while its count is
		// above 0, so the objects keep the state the scene gave them.
		if(player2==0){
				unlock2.SetActive (false);
				selectBtn2.SetActive (true);
			rewarded2.SetActive (false);
			}
		if(player3==0){
			unlock3.SetActive (false);
			selectBtn3.SetActive (true);
			rewarded3.SetActive (false);
		}
		if(player4==0){
			unlock4.SetActive (false);
			selectBtn4.SetActive (true);
			rewarded4.SetActive (false);
		}
		if(player5==0){
			unlock5.SetActive (false);
			selectBtn5.SetActive (true);
			rewarded5.SetActive (false);
		}
	}
	public void rewardedVedio2(){
		rewarded2.SetActive (true);
	}
	public void offReward2(){
		rewarded2.SetActive (false);
	}
	public void rewardedVedio3(){
		rewarded3.SetActive (true);
	}
	public void offReward3(){
		rewarded3.SetActive (false);
	}
	public void rewardedVedio4(){
		rewarded4.SetActive (true);
	}
	public void offReward4(){
		rewarded4.SetActive (false);
	}
	public void rewardedVedio5(){
		rewarded5.SetActive (true);
	}
	public void offReward5(){
		rewarded5.SetActive (false);
	}
}
