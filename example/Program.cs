using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game's scripts. Builds the scene named on the command
/// line, then reads one command a line (see README) until the input ends or the game quits, and
/// prints what happens.
/// </summary>
static class Program {
	
	const string Usage = "commands: size W H | pref KEY VALUE | frames N | click X Y | hold X Y | release | key NAME | down NAME | up NAME | move NAME X Y Z | set NAME FIELD VALUE | screen | state";
	
	static int Main(string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length != 1 || !Scenes.levels.Contains(args[0])) {
			Console.Error.WriteLine("usage: dotnet run --project example -- " + string.Join("|", Scenes.levels) + " < commands.txt");
			return 2;
		}
		Scenes.Load(args[0]);
		string line;
		while (!Print() && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try {
				Do(words);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidOperationException || e is InvalidCastException) {
				Console.WriteLine("? " + line + " (" + Usage + ")");
			}
		}
		return 0;
	}
	
	/// <summary>Prints what happened since the last call; true once the game has quit.</summary>
	static bool Print() {
		foreach (string e in Engine.events) Console.WriteLine(e);
		bool quit = Engine.events.Contains("quit");
		Engine.events.Clear();
		return quit;
	}
	
	static void Frames(int n) {
		for (int i = 0; i < n; i++) Engine.Frame();
	}
	
	static void Do(string[] w) {
		switch (w[0]) {
			case "size": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
			case "pref":
				int number;
				if (int.TryParse(w[2], out number)) PlayerPrefs.SetInt(w[1], number); else PlayerPrefs.SetString(w[1], w[2]);
				break;
			case "frames": Frames(int.Parse(w[1])); break;
			case "click": Input.Click(float.Parse(w[1]), float.Parse(w[2])); Frames(1); break;
			case "hold": Input.Press(float.Parse(w[1]), float.Parse(w[2])); break;
			case "release": Input.Release(); break;
			case "key": Input.Key(Key(w[1]), true); Frames(1); Input.Key(Key(w[1]), false); Frames(1); break;
			case "down": Input.Key(Key(w[1]), true); break;
			case "up": Input.Key(Key(w[1]), false); break;
			case "move":
				string name = string.Join(" ", w.Skip(1).Take(w.Length - 4));
				Engine.scene.First(g => g.name == name).transform.position = new Vector3(float.Parse(w[w.Length - 3]), float.Parse(w[w.Length - 2]), float.Parse(w[w.Length - 1]));
				break;
			case "set":
				FieldInfo field = null;
				MonoBehaviour script = Engine.scene.First(g => g.name == string.Join(" ", w.Skip(1).Take(w.Length - 3)))
					.GetComponents<MonoBehaviour>().First(s => (field = s.GetType().GetField(w[w.Length - 2])) != null);
				field.SetValue(script, Convert.ChangeType(w[w.Length - 1], field.FieldType));
				break;
			case "screen": foreach (Drawn d in GUI.drawn) Console.WriteLine(d); break;
			case "state": State(); break;
			default: throw new FormatException();
		}
	}
	
	static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }
	
	/// <summary>The public number, bool and string fields: static ones where target is null.</summary>
	static string Fields(Type type, object target) {
		BindingFlags kind = target == null ? BindingFlags.Static : BindingFlags.Instance;
		return string.Join(" ", type.GetFields(kind | BindingFlags.Public | BindingFlags.DeclaredOnly)
			.Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string))
			.Select(f => f.Name + "=" + f.GetValue(target)));
	}
	
	/// <summary>global's fields, the screen, then each object: its place, turn, material, fields, animation and walk.</summary>
	static void State() {
		Console.WriteLine("global: " + Fields(typeof(global), null));
		Console.WriteLine("screen: " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " full screen" : " window"));
		foreach (GameObject g in Engine.scene) {
			Vector3 turn = g.transform.eulerAngles;
			Renderer renderer = g.GetComponent<Renderer>();
			Console.WriteLine(g.name + " [" + g.tag + "] at " + g.transform.position + (turn != new Vector3(0, 0, 0) ? " turned " + turn : "")
				+ (renderer ? " material " + renderer.sharedMaterial.name : "") + (g.activeSelf ? "" : " (inactive)"));
			foreach (MonoBehaviour s in g.GetComponents<MonoBehaviour>()) Console.WriteLine("  " + s.GetType().Name + ": " + Fields(s.GetType(), s));
			Animator animator = g.GetComponent<Animator>();
			if (animator) Console.WriteLine("  Animator: " + string.Join(" ", animator.bools.Where(b => b.Value).Select(b => b.Key)));
			NavMeshAgent agent = g.GetComponent<NavMeshAgent>();
			if (agent) Console.WriteLine("  NavMeshAgent: " + (agent.enabled ? "to " + agent.destination : "off"));
		}
	}
}
