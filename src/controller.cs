using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controller : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void restartbutton()
    {
        // LoadScene finishes later in the frame, so the lines below still run.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // Audio pause and time scale are global and survive a scene load, so reset them here.
        AudioListener.pause = false;
        Time.timeScale = 1;
        player.GetComponent<Rigidbody>().isKinematic = false;
    }
    /// <summary>
    /// Resumes the current scene without reloading it.
    /// </summary>
    public void next()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
        player.GetComponent<Rigidbody>().isKinematic = false;
    }
}
