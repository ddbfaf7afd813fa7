// A plain stand-in of Unity's UI components, for running the scripts in src/ off the engine. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Dropdown : Component
	{
		public int value;
	}
}
