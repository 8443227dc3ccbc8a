using UnityEngine;

/// <summary>
/// Enemy. camera_upr sets index to 1 while it is under the mouse; hero_go drops it as a target once
/// hp_ is 0 or less. The rest of its behaviour is outside this code.
/// </summary>
[System.Serializable]
public class agresor : MonoBehaviour {
	
	public int index;
	public int hp_;
}
