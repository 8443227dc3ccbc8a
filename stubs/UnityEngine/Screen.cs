// Stand-in for the Unity engine: the screen's size, set by the host, and the full-screen switch.
// Only what the game's scripts and their host call; it is not Unity's own code.
namespace UnityEngine {

public static class Screen {
	public static int width = 1024;
	public static int height = 768;
	public static bool fullScreen;
}
}
