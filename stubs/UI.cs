// Stand-in for Unity's UI components (UnityEngine.UI) that the scripts read and write.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Scrollbar : Component
	{
		public float size = 1f;
	}
}
