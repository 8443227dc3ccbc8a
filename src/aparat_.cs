using UnityEngine;

/// <summary>
/// Device. camera_upr sets index to 1 while it is under the mouse and sends the active hero to it.
/// The rest of its behaviour is outside this code.
/// </summary>
[System.Serializable]
public class aparat_ : MonoBehaviour {
	
	public int index;
}
