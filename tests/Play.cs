using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a scene that the example builds, as a user would: frames, clicks and keys.</summary>
static class Play {
	
	// global's starting values, taken before any test changes them.
	static readonly FieldInfo[] shared = typeof(global).GetFields();
	static readonly object[] initial = shared.Select(f => f.GetValue(null)).ToArray();
	
	/// <summary>Resets the shared state (global, prefs, time, screen) and loads the scene.</summary>
	public static void Start(string scene, int width = 1024, int height = 768) {
		for (int i = 0; i < shared.Length; i++) shared[i].SetValue(null, initial[i]);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.width = width;
		Screen.height = height;
		Screen.fullScreen = false;
		Engine.events.Clear();
		Scenes.Load(scene);
	}
	
	public static void Frames(int n) {
		for (int i = 0; i < n; i++) Engine.Frame();
	}
	
	/// <summary>A click in one frame at a GUI point, then one more frame for what follows it.</summary>
	public static void Click(float x, float y) {
		Input.Click(x, y);
		Frames(2);
	}
	
	/// <summary>Clicks the middle of what the last frame drew under this name.</summary>
	public static void Click(string drawn) {
		Rect r = Drawn(drawn).rect;
		Click(r.x + r.width / 2, r.y + r.height / 2);
	}
	
	/// <summary>Clicks a world point (x, z) of lvl_1, seen from its camera.</summary>
	public static void ClickWorld(float x, float z) {
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, 0, z));
		Click(p.x, Screen.height - p.y);
	}
	
	public static void Key(KeyCode key) {
		Input.Key(key, true);
		Frames(1);
		Input.Key(key, false);
		Frames(1);
	}
	
	public static Drawn Drawn(string what) { return GUI.drawn.Last(d => d.what == what); }
	
	public static bool Shows(string what) { return GUI.drawn.Any(d => d.what == what); }
	
	public static GameObject Thing(string name) { return Engine.scene.First(g => g.name == name); }
	
	public static void Move(string name, float x, float z) { Thing(name).transform.position = new Vector3(x, 0.1f, z); }
	
	public static T Script<T>(string name = null) where T : Component {
		return Engine.scene.Where(g => name == null || g.name == name).Select(g => g.GetComponent<T>()).First(c => c);
	}
	
	public static hero_go Hero(int n) { return Script<hero_go>("Capsule" + n); }
}
