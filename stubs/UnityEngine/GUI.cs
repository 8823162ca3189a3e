// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI. Nothing is drawn: each call is
// recorded in Engine.Drawn for the host to print and the tests to read. Unity is not to be had here.
namespace UnityEngine
{
	/// <summary>Screen pixels, origin top-left.</summary>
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

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
		public static Color red => new Color(1, 0, 0, 1);
	}

	public enum FontStyle { Normal, Bold }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();

		public static implicit operator GUIStyle(string styleName) => new GUIStyle();
	}

	/// <summary>One thing a frame's OnGUI drew: "texture", "label" or "button", with the texture's
	/// name or the label's text.</summary>
	public struct Drawn
	{
		public string kind, text;
		public Rect rect;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture2D image) => Record("texture", image, position);

		public static void Label(Rect position, string text, GUIStyle style) =>
			Engine.Drawn.Add(new Drawn { kind = "label", text = text, rect = position });

		/// <summary>True in the frame the mouse button goes down inside the rect.</summary>
		public static bool Button(Rect position, Texture2D image, GUIStyle style)
		{
			Record("button", image, position);
			return Engine.MouseDown && position.Contains(new Vector3(Engine.MousePosition.x, Screen.height - Engine.MousePosition.y, 0));
		}

		static void Record(string kind, Texture2D image, Rect position) =>
			Engine.Drawn.Add(new Drawn { kind = kind, text = image ? image.name : "null", rect = position });
	}
}
