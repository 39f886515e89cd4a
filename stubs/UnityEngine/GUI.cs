// Stand-in for the Unity engine: the immediate GUI and the editor's gizmos. Nothing is rendered; what a frame draws is kept as text.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>One thing that a frame drew: its kind, text and style, and where it lies on the screen.</summary>
	public class Drawn
	{
		public string kind, text, style;
		public Rect rect;

		public override string ToString() { return kind + " \"" + text + "\"" + (style == null ? "" : " " + style); }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static List<Drawn> drawn = new List<Drawn>();
		static float groupX, groupY;

		static Drawn Draw(string kind, Rect r, string text, string style)
		{
			Vector3 s = matrix.scale;
			// Only the group offset and the matrix's scale shape the recorded rect here. Unity's
			// GUI.matrix is a full transform.
			Drawn d = new Drawn { kind = kind, text = text, style = style, rect = new Rect((r.x + groupX) * s.x, (r.y + groupY) * s.y, r.width * s.x, r.height * s.y) };
			drawn.Add(d);
			return d;
		}

		public static void DrawTexture(Rect position, Texture image) { Draw("texture", position, image.name, null); }
		public static void Label(Rect position, string text) { Draw("label", position, text, null); }
		public static void Label(Rect position, string text, string style) { Draw("label", position, text, style); }
		public static void Label(Rect position, Texture image) { Draw("texture", position, image.name, null); }
		public static void Box(Rect position, string text) { Draw("box", position, text, null); }

		public static bool Button(Rect position, string text, string style = null)
		{
			Rect r = Draw("button", position, text, style).rect;
			return Input.GetMouseButtonUp(0) && r.Contains(Input.clickX, Input.clickY);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text += Input.typed;
			if (text.Length > maxLength)
				text = text.Substring(0, maxLength);
			Draw("field", position, text, null);
			return text;
		}

		/// <summary>
		/// Groups do not nest here: BeginGroup replaces the offset and EndGroup sets it to zero. In
		/// Unity, nested groups add their offsets.
		/// </summary>
		public static void BeginGroup(Rect position) { groupX = position.x; groupY = position.y; }
		public static void EndGroup() { groupX = groupY = 0; }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Draw("window", clientRect, text, null);
			BeginGroup(clientRect);
			func(id);
			EndGroup();
			return clientRect;
		}
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static List<string> drawn = new List<string>();

		public static void DrawLine(Vector3 from, Vector3 to) { drawn.Add("line " + from + " " + to + " " + color); }
		public static void DrawSphere(Vector3 center, float radius) { drawn.Add("sphere " + center + " " + radius + " " + color); }
		public static void DrawIcon(Vector3 center, string name) { drawn.Add("icon " + center + " " + name); }
	}
}
