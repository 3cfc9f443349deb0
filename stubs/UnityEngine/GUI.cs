/*
 * Stand-in for the Unity engine: the immediate GUI. Each call is recorded in the frame's list for
 * the start to show; a button or slider answers the click that the start sets for the frame.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIEntry
	{
		public string kind, text, image;
		public float alpha;

		public GUIEntry(string kind, string text, string image, float alpha)
		{
			this.kind = kind;
			this.text = text;
			this.image = image;
			this.alpha = alpha;
		}

		public override string ToString()
		{
			return kind + (text == null ? "" : " \"" + text + "\"") + (image == null ? "" : " " + image) + " " + alpha.ToString("0.00");
		}
	}

	public static class GUI
	{
		public static Color color = new Color(1, 1, 1);
		public static GUISkin skin = new GUISkin();
		public static Vector3? click;
		public static readonly List<GUIEntry> calls = new List<GUIEntry>();

		static bool Clicked(Rect r)
		{
			return click.HasValue && click.Value.x >= r.x && click.Value.x < r.x + r.width && click.Value.y >= r.y && click.Value.y < r.y + r.height;
		}

		public static void Label(Rect position, string text)
		{
			calls.Add(new GUIEntry("label", text, null, skin.label.normal.textColor.a));
		}

		public static bool Button(Rect position, string text)
		{
			Texture2D background = skin.button.normal.background;
			calls.Add(new GUIEntry("button", text, background == null ? null : background.name, color.a));
			return Clicked(position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			calls.Add(new GUIEntry("texture", null, image.name, color.a));
		}

		/// <summary>
		/// scaleMode and alphaBlend are ignored here, while Unity uses them to fit and blend the
		/// image.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			DrawTexture(position, image);
		}

		// A click in its rect sets the value by x between its two ends.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Clicked(position))
				value = leftValue + (click.Value.x - position.x) / position.width * (rightValue - leftValue);
			calls.Add(new GUIEntry("slider", value.ToString("0.##"), null, color.a));
			return value;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0);
		public Texture2D background;
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color;
	}
}
