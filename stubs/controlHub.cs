// Stand-in for the bike kit's control hub, whose bike reads restartBike.
using UnityEngine;

public class controlHub : MonoBehaviour
{
	public bool restartBike;
}
