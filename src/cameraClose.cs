using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class cameraClose : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Find matches by name and destroys only the first object called Camera.
        Destroy(GameObject.Find("Camera"));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
