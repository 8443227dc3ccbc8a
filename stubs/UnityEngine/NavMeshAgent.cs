// Stand-in for the Unity engine: a walker that goes straight to its destination on flat ground (no
// navigation mesh). Only what the game's scripts call, done simply; it is not Unity's own code.
namespace UnityEngine {

public class NavMeshAgent : Behaviour {
	public float speed = 3.5f;
	public float stoppingDistance;
	public Vector3 destination;
	bool hasDestination;

	public bool SetDestination(Vector3 target) {
		destination = target;
		hasDestination = true;
		return true;
	}

	/// <summary>One frame: speed x deltaTime toward the destination in the XZ plane, keeping y.</summary>
	internal void Step() {
		Vector3 p = transform.position;
		Vector3 gap = new Vector3(destination.x - p.x, 0, destination.z - p.z);
		float distance = gap.magnitude, step = speed * Time.deltaTime;
		if (!hasDestination || distance <= stoppingDistance) return;
		transform.position = step >= distance ? new Vector3(destination.x, p.y, destination.z) : p + gap * (step / distance);
	}
}
}
