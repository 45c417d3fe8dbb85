using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ControlFreak2;

public class toMainMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // On Android the back button reaches Unity as Escape.
        if (CF2Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("BPK_MainMenu");
        }
    }
}
