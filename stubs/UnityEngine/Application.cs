// Stand-in for the Unity engine: levels, quitting and links. What is asked is recorded in
// Engine.events for the host to print; no browser opens. Not Unity's own code.
using System;

namespace UnityEngine {

public static class Application {
	public static string loadedLevelName { get; internal set; }
	public static int loadedLevel { get { return Array.IndexOf(Engine.levels, loadedLevelName); } }

	/// <summary>The level is built at the end of the frame.</summary>
	public static void LoadLevel(string name) { Engine.requested = name; }
	public static void LoadLevel(int index) { Engine.requested = Engine.levels[index]; }

	public static void Quit() { Engine.events.Add("quit"); }
	public static void OpenURL(string url) { Engine.events.Add("open " + url); }
}
}
