// Stand-in for the Unity engine: a scene object with its components. Only what the game's scripts
// and their host call, done simply; it is not Unity's own code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public sealed class GameObject : Object {
	public string tag = "Untagged";
	public readonly Transform transform;
	internal bool active = true;
	internal readonly List<Component> components = new List<Component>();

	/// <summary>A new object joins the current scene.</summary>
	public GameObject(string name) : this(name, true) { }

	internal GameObject(string name, bool inScene) {
		this.name = name;
		transform = AddComponent<Transform>();
		if (inScene) Engine.scene.Add(this);
	}

	public bool activeSelf { get { return active; } }
	public void SetActive(bool value) { active = value; }

	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		// What Unity's serializer does for a new script: each public field of a [Serializable] class
		// that is no engine object gets an instance, and a GUIStyle takes its field's name.
		if (c is MonoBehaviour)
			foreach (var f in typeof(T).GetFields())
				if (f.FieldType.IsClass && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && !f.FieldType.IsArray && f.FieldType != typeof(string)
						&& !typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null) {
					object value = Activator.CreateInstance(f.FieldType);
					if (value is GUIStyle) ((GUIStyle)value).name = f.Name;
					f.SetValue(c, value);
				}
		return c;
	}

	public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
	public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

	/// <summary>The active objects of the scene that carry the tag.</summary>
	public static GameObject[] FindGameObjectsWithTag(string tag) {
		return Engine.scene.Where(g => g.active && g.tag == tag).ToArray();
	}
}
}
