using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class hideRestartButton : MonoBehaviour
{
    public GameObject RestartButton;
    public int flag = 3;
    // Start is called before the first frame update
    void Start()
    {
        RestartButton.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Hidden once three HideButton calls bring the count from 3 to 0. Nothing here shows it
        // again.
        if(flag == 0)
        {
            RestartButton.SetActive(false);
        }
    }

    public void HideButton()
    {
        flag = flag - 1;
    }
    public void ShowButton()
    {
        RestartButton.SetActive(true);
        // Resets the count, so three more HideButton calls are needed.
        flag = 3;
    }
}
