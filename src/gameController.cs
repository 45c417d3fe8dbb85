/*
 * Handles menu and in-level UI buttons: each public method toggles panels, loads a scene by name
 * or build index, opens a store page, or shows an interstitial through the adManager on playerFPS.
 * Pausing uses the global Time.timeScale and AudioListener.pause, which keep their values across
 * scene loads, so the handlers that resume play set them back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gameController : MonoBehaviour
{
    public GameObject playerFPS;
    public GameObject playerKey;
    public GameObject onscreen;
    public GameObject pausescreen;
    public GameObject startscreen;
    public GameObject loadingscreen;
    public GameObject GameObjective;
    /// <summary>
    /// Placeholder object; GameObjective equal to it means no objective panel is pending.
    /// </summary>
    public GameObject empty;
    public GameObject player;
    public GameObject exitui, fail;

    // Start is called before the first frame update
    void Start()

    {
        AudioListener.pause = false;
        // When an objective panel is set, time is frozen until ok() dismisses it and restores a
        // time scale of 1.
        if (GameObjective != empty)
        {
            AudioListener.pause = false;
            Time.timeScale = 0;
        }
        playerKey.SetActive(false);

    }

    public void adshow()
    {
        playerFPS.GetComponent<adManager>().ShowInterstitial();
    }

    /// <summary>
    /// Hides the player and freezes time and audio; resumebutton undoes each of these steps.
    /// </summary>
    public void pausebutton()
    {
        player.SetActive(false);
        onscreen.SetActive(false);
        pausescreen.SetActive(true);
        AudioListener.pause = true;
        Time.timeScale = 0;
    }

    public void resumebutton()
    {
        player.SetActive(true);
        pausescreen.SetActive(false);
        onscreen.SetActive(true);
        AudioListener.pause = false;
        Time.timeScale = 1;
    }

    public void playSelection()
    {
        SceneManager.LoadScene("characterSelection");
        AudioListener.pause = false;
    }

    public void nextbutton()
    {
        SceneManager.LoadScene("levelSelect");
        AudioListener.pause = false;
    }

    /// <summary>
    /// Reloading by build index restarts the current level whatever its name; the audio unpause
    /// still runs because LoadScene only takes effect on a later frame.
    /// </summary>
    public void restartbutton()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        AudioListener.pause = false;
    }

    public void mainmenu()
    {
        // The loading panel is switched on before the load request so it covers the current screen
        // until the new scene replaces it.
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("Start");
        AudioListener.pause = false;
    }

    public void playSelectgame()
    {
        startscreen.SetActive(false);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("characterSelection");
    }

    public void backtoSelection()
    {
        startscreen.SetActive(false);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("characterSelection");
    }

    public void playgame()
    {
        startscreen.SetActive(false);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("LevelSelect");
    }

    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntbike");

    }

    public void privacyPolicy()
    {
        Application.OpenURL("https://sites.google.com/view/examplestudio/home");

    }

    /// <summary>
    /// Dismisses the fail panel and restores the on-screen controls without reloading the scene.
    /// </summary>
    public void restartNew()
    {
        AudioListener.pause = false;
        fail.SetActive(false);
        onscreen.SetActive(true);
    }

    public void back()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("Start");
    }

    public void levelSelect()
    {
        loadingscreen.SetActive(true);
        AudioListener.pause = false;
        SceneManager.LoadScene("LevelSelect");
    }

    public void ok()
    {
        onscreen.SetActive(true);
        GameObjective.SetActive(false);
        AudioListener.pause = false;
        // Swapping in the placeholder marks the objective as handled for the rest of this scene.
        GameObjective = empty;
        Time.timeScale = 1;
    }

    /// <summary>
    /// exit, yes and No form a confirmation: exit shows the panel, yes quits the application, No
    /// hides the panel.
    /// </summary>
    public void exit()
    {
        exitui.SetActive(true);

    }

    public void yes()
    {
        Application.Quit();
    }

    public void No()
    {
        exitui.SetActive(false);
    }

    public void exitAds()
    {
        playerFPS.GetComponent<adManager>().ShowInterstitial();
    }

    /// <summary>
    /// Each levelN handler shows the loading panel, then loads the matching scene, whose name must
    /// match a scene in the build settings.
    /// </summary>
    public void level1()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level01");

    }

    public void level2()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level02");

    }

    public void level3()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level03");

    }

    public void level4()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level04");

    }

    public void level5()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level05");

    }

    public void level6()
    {

        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level06");

    }

    public void level7()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level07");

    }

    public void level8()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level08");

    }

    public void level9()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level09");

    }

    public void level10()
    {
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("level10");

    }
}
