/*
 * Aims at target each frame; the spring's Y scale is 0.5 minus five times the pendulum's
 * quaternion x.
 */
using UnityEngine;

public class rear_suspensionAmmo : MonoBehaviour
{


	public Transform target;
	public Transform ammoSpring;
	public Transform pendulumAngle;



	void Update()
	{
		transform.LookAt(target);

		ammoSpring.localScale = new Vector3(1, 0.5f - (pendulumAngle.localRotation.x * 5), 1);
	}
}
