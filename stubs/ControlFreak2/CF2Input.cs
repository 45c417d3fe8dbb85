// Stand-in for ControlFreak2's input: the back button is read through Unity's Input.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
	}
}
