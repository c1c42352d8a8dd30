// Stand-in for the Unity engine: nothing is drawn; the host prints the text.
namespace UnityEngine.UI;

public class Text : Component
{
	public string text = "";
	public Color color;
}
