/*
 * Unlocks level-select buttons in sequence: Start loads each level's completion flag from
 * PlayerPrefs, levelbuttonN sets and saves its flag, and Update makes the following level's button
 * interactable once that flag equals 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelmanager : MonoBehaviour {
	public Button level2, level3, level4, level5, level6, level7;
	
	/// <summary>
	/// Flags come from the keys level1 to level7, and only the value 1 unlocks the next button.
	/// </summary>
	public int levelmanage1=0, levelmanage2=0, levelmanage3=0, levelmanage4=0, levelmanage5, levelmanage6, levelmanage7;

	// Use this for initialization
	void Start () {
		levelmanage1 = PlayerPrefs.GetInt ("level1", levelmanage1);
		levelmanage2 = PlayerPrefs.GetInt ("level2", levelmanage2);
		levelmanage3 = PlayerPrefs.GetInt ("level3", levelmanage3);
		levelmanage4 = PlayerPrefs.GetInt ("level4", levelmanage4);
		levelmanage5 = PlayerPrefs.GetInt ("level5", levelmanage5);
		levelmanage6 = PlayerPrefs.GetInt ("level6", levelmanage6);
		levelmanage7 = PlayerPrefs.GetInt ("level7", levelmanage7);
	}
	
	// Update is called once per frame
	void Update () {
		// Buttons are only ever enabled here, never disabled, so a locked button relies on its
		// initial interactable setting in the scene.
		if (levelmanage1 == 1) {
			level2.interactable = true;
		}
		if (levelmanage2 == 1) {
			level3.interactable = true;
		}
		if (levelmanage3 == 1) {
			level4.interactable = true;
		}
		if (levelmanage4 == 1) {
			level5.interactable = true;
		}
		if (levelmanage5 == 1) {
			level6.interactable = true;
		}
		if (levelmanage6 == 1) {
			level7.interactable = true;
		}
	}

	public void levelbutton1()
    {
		// Updating the field as well as the pref lets the next Update unlock level2 without
		// reloading the scene.
		levelmanage1 = 1;
		PlayerPrefs.SetInt ("level1", levelmanage1);
    }

	public void levelbutton2()
     {
		levelmanage2 = 1;
		PlayerPrefs.SetInt ("level2", levelmanage2);
    }

	public void levelbutton3()
	 {
		levelmanage3 = 1;
		PlayerPrefs.SetInt ("level3", levelmanage3);
	}

	public void levelbutton4()
	 {
		levelmanage4 = 1;
		PlayerPrefs.SetInt ("level4", levelmanage4);
	} 
	
	public void levelbutton5()
	 {
		levelmanage5 = 1;
		PlayerPrefs.SetInt ("level5", levelmanage5);
	} 
		
	public void levelbutton6()
	 {
		levelmanage6 = 1;
		PlayerPrefs.SetInt ("level6", levelmanage6);
	}
}
