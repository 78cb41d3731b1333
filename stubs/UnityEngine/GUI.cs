// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: the immediate-mode GUI
// and screen that the game's scripts call, written from those calls. Nothing is rendered: each
// element of the frame's OnGUI pass is recorded for the screen print.
namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	/// <summary>One element drawn in an OnGUI pass.</summary>
	public class Drawn
	{
		public string kind;
		public Rect rect;
		public string text;
		public GUIStyle style;

		public override string ToString()
		{
			return kind + " " + (style?.name ?? "-") + " [" + Mathf.Round(rect.x) + "," + Mathf.Round(rect.y) + " "
				+ Mathf.Round(rect.width) + "x" + Mathf.Round(rect.height) + "] \"" + text + "\"";
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(new Drawn { kind = "Label", rect = position, text = text, style = style });
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(new Drawn { kind = "Box", rect = position, text = text, style = style });
		}

		/// <summary>True in the frame whose click falls in the rect; the first such button takes
		/// the click.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(new Drawn { kind = "Button", rect = position, text = text, style = style });
			if (Input.click == null || !position.Contains(Input.click.Value.x, Input.click.Value.y))
				return false;
			Input.click = null;
			return true;
		}
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
