// Stand-in for the Unity engine: box colliders, ray casts and trigger messages (no forces, no
// collision response). Only what the game's scripts call, done simply; it is not Unity's own code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

/// <summary>An axis-aligned box of the given size, centred on its transform.</summary>
public class Collider : Component {
	public bool enabled = true;
	public bool isTrigger;
	public Vector3 size = new Vector3(1, 1, 1);

	internal Vector3 min { get { return transform.position - size * 0.5f; } }
	internal Vector3 max { get { return transform.position + size * 0.5f; } }
}

public struct Ray {
	public Vector3 origin, direction;

	public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

public struct RaycastHit {
	public Collider collider;
	public Vector3 point;
	public Transform transform { get { return collider.transform; } }
}

public static class Physics {
	static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

	static List<Collider> Colliders() { return Engine.All<Collider>().Where(c => c.enabled).ToList(); }

	static float[] Axes(Vector3 v) { return new[] { v.x, v.y, v.z }; }

	/// <summary>The nearest enabled collider of an active object along the ray.</summary>
	public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
		hitInfo = new RaycastHit();
		float nearest = float.MaxValue;
		float[] o = Axes(ray.origin), d = Axes(ray.direction);
		foreach (Collider c in Colliders()) {
			float[] lo = Axes(c.min), hi = Axes(c.max);
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-9f) {
					if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near <= far && near < nearest) {
				nearest = near;
				hitInfo.collider = c;
				hitInfo.point = ray.origin + ray.direction * near;
			}
		}
		return hitInfo.collider;
	}

	/// <summary>Where two colliders overlap and one is a trigger, both objects' scripts are told.</summary>
	internal static void SendTriggers() {
		List<Collider> all = Colliders();
		var now = new HashSet<Tuple<Collider, Collider>>();
		for (int i = 0; i < all.Count; i++)
			for (int j = i + 1; j < all.Count; j++) {
				Collider a = all[i], b = all[j];
				if (!(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
				var pair = Tuple.Create(a, b);
				now.Add(pair);
				bool first = !touching.Contains(pair);
				Tell(a, b, first);
				Tell(b, a, first);
			}
		touching = now;
	}

	static bool Overlap(Collider a, Collider b) {
		float[] alo = Axes(a.min), ahi = Axes(a.max), blo = Axes(b.min), bhi = Axes(b.max);
		for (int i = 0; i < 3; i++) if (ahi[i] < blo[i] || bhi[i] < alo[i]) return false;
		return true;
	}

	static void Tell(Collider self, Collider other, bool first) {
		foreach (MonoBehaviour script in self.gameObject.GetComponents<MonoBehaviour>()) {
			if (first) Engine.Send(script, "OnTriggerEnter", other);
			Engine.Send(script, "OnTriggerStay", other);
		}
	}
}
}
