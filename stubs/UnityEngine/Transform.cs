// Stand-in for the Unity engine: position and rotation of a scene object, following its parent's,
// without scale. Only what the game's scripts and their host call, done simply; it is not Unity's
// own code.
using System;

namespace UnityEngine {

public class Transform : Component {
	Transform up;
	Vector3 localPosition;
	Quaternion localRotation = Quaternion.identity;

	/// <summary>The transform this one moves and turns with; setting it keeps the world place.</summary>
	public Transform parent {
		get { return up; }
		set { Vector3 p = position; Quaternion r = rotation; up = value; position = p; rotation = r; }
	}

	public Vector3 position {
		get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
		set { localPosition = up == null ? value : up.rotation.Inverse() * (value - up.position); }
	}

	public Quaternion rotation {
		get { return up == null ? localRotation : up.rotation * localRotation; }
		set { localRotation = up == null ? value : up.rotation.Inverse() * value; }
	}

	public Vector3 eulerAngles {
		get { return rotation.eulerAngles; }
		set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
	}

	/// <summary>Turns by Euler angles in the object's own axes.</summary>
	public void Rotate(float xAngle, float yAngle, float zAngle) {
		rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}

	/// <summary>Points the forward (z) axis at the target, with no roll.</summary>
	public void LookAt(Transform target) {
		Vector3 d = target.position - position;
		double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
		rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
	}

	/// <summary>The point in this object's own axes: what lies in front of it has z &gt; 0.</summary>
	public Vector3 InverseTransformPoint(Vector3 point) {
		return rotation.Inverse() * (point - position);
	}
}
}
