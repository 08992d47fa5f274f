// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUILayoutOption). Nothing is
// drawn: each window, label, button and slider is written to Player.shown for the host to read,
// and the host presses a button by its text (Player.press) or sets the slider (Player.slide).
namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static Color contentColor = Color.white;
		public static bool enabled = true;

		public static bool Button(Rect position, string text) => GUILayout.Button(text);

		public static void Label(Rect position, string text) => Player.shown.Add("label " + text);

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			value = Mathf.Clamp(Player.slide ?? value, leftValue, rightValue);
			Player.shown.Add("slider " + value);
			return value;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Player.shown.Add("window " + text);
			func(id);
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Player.shown.Add("scroll " + scrollPosition);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}

	public class GUILayoutOption
	{
	}

	public static class GUILayout
	{
		/// <summary>True once when the host pressed this text, only if GUI.enabled.</summary>
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			Player.shown.Add((GUI.enabled ? "button " : "button (disabled) ") + text);
			if (!GUI.enabled || Player.press != text) return false;
			Player.press = null;
			return true;
		}

		public static void Label(string text, params GUILayoutOption[] options) => GUI.Label(default, text);

		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();

		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}
	}
}
