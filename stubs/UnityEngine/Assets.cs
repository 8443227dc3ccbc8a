// Stand-in for the Unity engine: art and sound. They carry only a name; nothing is drawn or heard,
// and a sound played is recorded in Engine.events. Not Unity's own code.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

public class Texture : Object { }

public class Texture2D : Texture { }

public class Material : Object { }

public class AudioClip : Object { }

public class Renderer : Component {
	public Material sharedMaterial;
}

public class AudioSource : Behaviour {
	public void PlayOneShot(AudioClip clip, float volumeScale) {
		Engine.events.Add("sound " + (clip ? clip.name : "(none)") + " " + volumeScale.ToString("0.##", CultureInfo.InvariantCulture));
	}
}

public class Animator : Behaviour {
	/// <summary>Host: the bool parameters set so far.</summary>
	public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

	public void SetBool(string name, bool value) { bools[name] = value; }
	public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
}
}
