// Stand-in for the engine's (UnityEngine) immediate-mode GUI. Each OnGUI pass keeps a list of what
// it drew (kind, screen rect, text or picture, colour): that list is the screen. A click the host
// places on a screen point makes the Button under it return true; text the host types at a point
// is what the TextField or TextArea there returns. Groups, scroll views and windows offset their
// contents.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIEntry
	{
		public string Kind;
		public Rect Rect;
		public string Text;
		public string Image;
		public Color Color;
		public override string ToString() { return Kind + " " + Rect + " \"" + Text + "\"" + (Image != null ? " [" + Image + "]" : ""); }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
	}

	[Serializable]
	public class GUIStyle
	{
		public string name = "";
		public Font font;
		public int fontSize;
		public bool richText;
		public GUIStyleState active = new GUIStyleState();
		// A style named by a string: the engine looks it up in the skin; here any style draws alike.
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class GUISkin : ScriptableObject
	{
		public Font font;
		public GUIStyle box = new GUIStyle(), button = new GUIStyle(), label = new GUIStyle(),
			textField = new GUIStyle(), textArea = new GUIStyle();
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public GUIContent(Texture image) { this.image = image; }
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		internal static List<GUIEntry> drawn = new List<GUIEntry>();
		static List<GUIEntry> drawing = new List<GUIEntry>();
		static readonly Stack<Vector2> origins = new Stack<Vector2>();
		static Vector2 origin;
		static GUISkin current, defaultSkin = new GUISkin();
		static Vector2? click;
		static Vector2? typeAt;
		static string typed;

		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;

		// Set to null, the skin falls back to the default one, as in the engine.
		public static GUISkin skin { get { return current ? current : defaultSkin; } set { current = value; } }

		// The host's input for the next pass.
		public static void Click(Vector2 point) { click = point; }
		public static void Type(Vector2 point, string text) { typeAt = point; typed = text; }

		internal static void BeginPass() { drawing = new List<GUIEntry>(); origins.Clear(); origin = Vector2.zero; }
		internal static void EndPass() { drawn = drawing; click = null; typeAt = null; typed = null; }
		internal static void Reset() { drawn = new List<GUIEntry>(); drawing = drawn; current = null; defaultSkin = new GUISkin(); click = typeAt = null; color = backgroundColor = Color.white; }

		static Rect Record(string kind, Rect r, string text, Texture image)
		{
			Rect screen = new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
			drawing.Add(new GUIEntry { Kind = kind, Rect = screen, Text = text ?? "", Image = image ? (image.name ?? "") : null, Color = color });
			return screen;
		}

		static bool Clicked(Rect screen)
		{
			if (click.HasValue && screen.Contains(click.Value)) { click = null; return true; }
			return false;
		}

		static string Edit(string kind, Rect r, string text)
		{
			Rect screen = Record(kind, r, text, null);
			if (typeAt.HasValue && screen.Contains(typeAt.Value))
			{
				text = typed;
				drawing[drawing.Count - 1].Text = text;
				typeAt = null;
			}
			return text;
		}

		public static bool Button(Rect position, string text) { return Clicked(Record("Button", position, text, null)); }
		public static bool Button(Rect position, Texture image) { return Clicked(Record("Button", position, "", image)); }
		public static void Label(Rect position, string text) { Record("Label", position, text, null); }
		public static void Label(Rect position, Texture image) { Record("Label", position, "", image); }
		public static void Box(Rect position, string text) { Record("Box", position, text, null); }
		public static void Box(Rect position, Texture image) { Record("Box", position, "", image); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Record("Box", position, content.text, content.image); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, "", image); }
		public static string TextField(Rect position, string text) { return Edit("TextField", position, text); }
		public static string TextArea(Rect position, string text) { return Edit("TextArea", position, text); }

		public static void BeginGroup(Rect position)
		{
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x, origin.y + position.y);
		}

		public static void EndGroup() { origin = origins.Pop(); }

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x - scrollPosition.x, origin.y + position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() { origin = origins.Pop(); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Record("Window", clientRect, text, null);
			BeginGroup(clientRect);
			try { func(id); } finally { EndGroup(); }
			return clientRect;
		}
	}
}
