// Stand-in for the Unity engine: the base of everything in a scene, and the components' shortcuts.
// Only what the game's scripts call, done simply; it is not Unity's own code.
namespace UnityEngine {

public class Object {
	string objectName;
	internal bool destroyed;

	public virtual string name { get { return objectName; } set { objectName = value; } }

	// As in Unity, a destroyed object counts as null.
	public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
	public static bool operator ==(Object a, Object b) {
		bool aliveA = a, aliveB = b;
		return aliveA == aliveB && (!aliveA || ReferenceEquals(a, b));
	}
	public static bool operator !=(Object a, Object b) { return !(a == b); }
	public override bool Equals(object o) { return ReferenceEquals(this, o); }
	public override int GetHashCode() { return base.GetHashCode(); }

	internal Object Copy() { return (Object)MemberwiseClone(); }

	/// <summary>Clones the original's GameObject with its components into the scene, as NAME(Clone).</summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject source = original as GameObject ?? ((Component)original).gameObject;
		GameObject clone = new GameObject(source.name + "(Clone)");
		clone.tag = source.tag;
		foreach (Component c in source.GetComponents<Component>())
			if (!(c is Transform)) { Component copy = (Component)c.Copy(); copy.gameObject = clone; clone.components.Add(copy); }
		clone.transform.position = position;
		clone.transform.rotation = rotation;
		Engine.events.Add("spawn " + clone.name + " at " + position);
		return original is GameObject ? clone : clone.GetComponent(original.GetType().Name);
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

	public bool CompareTag(string tag) { return gameObject.tag == tag; }
	public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	public Component GetComponent(string type) { return gameObject.GetComponent(type); }

	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;
	internal int guiDepth;
}
}
