using UnityEngine;
using UnityEngine.SceneManagement;

public class nextLevel : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Loading a scene does not undo the audio pause set on level clear, so it is cleared here.
	/// </summary>
	public void nextbutton()
    {
		SceneManager.LoadScene ("Level01");
		AudioListener.pause = false;
    }
	
	public void prebutton()
    {
		SceneManager.LoadScene ("characterSelection");
		AudioListener.pause = false;
    }
}
