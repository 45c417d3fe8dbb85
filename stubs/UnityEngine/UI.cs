// Stand-in for Unity's UI: the text and button state the scripts read and write.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}
