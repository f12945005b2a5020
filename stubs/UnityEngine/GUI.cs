// Stand-in for the Unity engine's immediate GUI: each draw is recorded as one line of what the
// frame shows, and a button is pressed by the frame's click.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextAnchor
	{
		UpperLeft,
		MiddleCenter
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
		public GUIStyle label = new GUIStyle();
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class AndroidJavaClass
	{
	}

	public class AndroidJavaObject
	{
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("button " + System.Array.IndexOf(skin.customStyles, style), position);
			return Engine.Press(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image.name, style);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("texture " + image.name, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("label \"" + text + "\"", position);
		}
	}
}
