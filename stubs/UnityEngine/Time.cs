// Stand-in for the Unity engine: the frame's time step. Only what the game's scripts and their host
// call, done simply; it is not Unity's own code.
namespace UnityEngine {

public static class Time {
	/// <summary>Host: seconds a frame, before timeScale.</summary>
	public static float frameStep = 1f / 60f;
	public static float timeScale = 1f;
	public static float deltaTime { get { return frameStep * timeScale; } }
}
}
