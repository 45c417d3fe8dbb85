using UnityEngine;

public class menuCameraControl : MonoBehaviour {
	public Transform currentPos;
	public float speed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// A fixed speed fraction per frame gives an ease-out that depends on frame rate. At speed
		// 0.1 the camera covers 10% of the remaining distance each frame.
		transform.position = Vector3.Lerp (transform.position, currentPos.position, speed);
		transform.rotation = Quaternion.Slerp (transform.rotation, currentPos.rotation, speed);
	}

	/// <summary>
	/// Only swaps the target; the motion itself happens in Update.
	/// </summary>
	public void setPos (Transform newpos)
	{
		currentPos = newpos;
	}
}
