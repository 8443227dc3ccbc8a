// Stand-in for the Unity engine: immediate-mode GUI. Each call is recorded for the host to print,
// and the controls answer the mouse. Only what the game's scripts and their host call, done simply;
// it is not Unity's own code.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

public struct Rect {
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

	internal bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

	public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, width, height); }
}

[Serializable]
public class GUIStyle {
	public string name = "";
	public int fontSize;
}

public class GUISkin : Object { }

/// <summary>Host: one GUI call of the frame.</summary>
public class Drawn {
	public string kind, what;
	public Rect rect;

	public override string ToString() { return kind + " " + rect + " " + what; }
}

public static class GUI {
	public static GUISkin skin;
	public static int depth;

	/// <summary>Host: what the frame drew, in order.</summary>
	public static readonly List<Drawn> drawn = new List<Drawn>();

	static void Draw(string kind, Rect rect, string what) { drawn.Add(new Drawn { kind = kind, rect = rect, what = what }); }
	static string Name(Texture image) { return image ? image.name : "(none)"; }

	public static void Label(Rect position, Texture image) { Draw("Label", position, Name(image)); }
	public static void Label(Rect position, string text) { Draw("Label", position, "\"" + text + "\""); }
	public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, style.name + " \"" + text + "\""); }
	public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, Name(image)); }

	/// <summary>True once, for the first button drawn under a click.</summary>
	public static bool Button(Rect position, string text, GUIStyle style) {
		Draw("Button", position, style.name);
		return Input.TakeClick(position);
	}

	/// <summary>True in every frame the mouse is held inside it.</summary>
	public static bool RepeatButton(Rect position, string text, GUIStyle style) {
		Draw("RepeatButton", position, style.name);
		return Input.Holds(position);
	}

	/// <summary>While the mouse is held inside it, the value under the mouse, kept within left and right - size.</summary>
	public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue) {
		Draw("HorizontalScrollbar", position, value.ToString("0.##", CultureInfo.InvariantCulture));
		if (!Input.Holds(position)) return value;
		float v = leftValue + (Input.GuiX - position.x) / position.width * (rightValue - leftValue);
		return Math.Max(leftValue, Math.Min(rightValue - size, v));
	}
}
}
