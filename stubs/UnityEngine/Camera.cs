// Stand-in for the Unity engine: an orthographic camera, enough to turn screen points into rays and
// back. Only what the game's scripts and their host call, done simply; it is not Unity's own code.
using System.Linq;

namespace UnityEngine {

public class Camera : Behaviour {
	/// <summary>Half the height of the view, in world units.</summary>
	public float orthographicSize = 5;

	/// <summary>The camera on the active object tagged MainCamera.</summary>
	public static Camera main { get { return Engine.All<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); } }

	float pixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

	public Ray ScreenPointToRay(Vector3 position) {
		Vector3 offset = new Vector3((position.x - Screen.width / 2f) / pixelsPerUnit, (position.y - Screen.height / 2f) / pixelsPerUnit, 0);
		return new Ray(transform.position + transform.rotation * offset, transform.rotation * new Vector3(0, 0, 1));
	}

	public Vector3 WorldToScreenPoint(Vector3 position) {
		Vector3 local = transform.InverseTransformPoint(position);
		return new Vector3(local.x * pixelsPerUnit + Screen.width / 2f, local.y * pixelsPerUnit + Screen.height / 2f, local.z);
	}
}
}
