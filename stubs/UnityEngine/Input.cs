// Stand-in for the Unity engine: mouse and keys, set by the host for the next frame. Only what the
// game's scripts and their host call, done simply; it is not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine {

public enum KeyCode { None, B, F, R, Z, Space, Alpha1, Alpha2, Alpha3, Escape, LeftControl, LeftShift }

public static class Input {
	// The mouse in GUI coordinates (origin top left).
	static float mouseX, mouseY;
	static bool mouseDown, mouseHeld, guiClick, reset;
	static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

	/// <summary>Unity's screen coordinates: origin bottom left.</summary>
	public static Vector3 mousePosition { get { return new Vector3(mouseX, Screen.height - mouseY, 0); } }

	public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown && !reset; }
	public static bool GetKey(KeyCode key) { return keys.Contains(key) && !reset; }
	public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key) && !reset; }
	public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key) && !reset; }
	public static bool anyKey { get { return (keys.Count > 0 || mouseDown || mouseHeld) && !reset; } }

	/// <summary>Clears the input for the rest of the frame; the GUI's own click still stands.</summary>
	public static void ResetInputAxes() { reset = true; }

	/// <summary>Host: press and release button 0 at a GUI point within the next frame.</summary>
	public static void Click(float x, float y) { Press(x, y); mouseHeld = false; guiClick = true; }

	/// <summary>Host: press button 0 at a GUI point and keep it held.</summary>
	public static void Press(float x, float y) { mouseX = x; mouseY = y; mouseDown = mouseHeld = true; }

	/// <summary>Host: let button 0 go.</summary>
	public static void Release() { mouseHeld = false; }

	/// <summary>Host: press a key (down) or let it go (up) in the next frame.</summary>
	public static void Key(KeyCode key, bool down) {
		if (down) { keys.Add(key); keysDown.Add(key); } else { keys.Remove(key); keysUp.Add(key); }
	}

	internal static void EndFrame() {
		mouseDown = guiClick = reset = false;
		keysDown.Clear();
		keysUp.Clear();
	}

	// The GUI's click is an event of its own: the first control that holds the mouse takes it.
	internal static bool TakeClick(Rect r) {
		if (!guiClick || !r.Contains(mouseX, mouseY)) return false;
		guiClick = false;
		return true;
	}

	internal static bool Holds(Rect r) { return (mouseDown || mouseHeld) && r.Contains(mouseX, mouseY); }

	internal static float GuiX { get { return mouseX; } }
}
}
