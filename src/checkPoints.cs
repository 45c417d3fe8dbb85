using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class checkPoints : MonoBehaviour
{
    public GameObject checkPoints1, checkPoints2, playerPos, control;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fires for any collider that enters, then hands over to the next checkpoint.
    /// </summary>
    void OnTriggerEnter()
    {
        // Later respawns start from playerPos instead of the level start.
        control.GetComponent<spawnPlayer>().startPos = playerPos.transform.position;
        control.GetComponent<spawnPlayer>().startRot = playerPos.transform.rotation;

        Destroy(checkPoints1);
        checkPoints2.SetActive(true);
    }
}
