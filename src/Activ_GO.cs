/*
 * Swaps this object's renderer material to materials[index] whenever index changes between frames.
 */
using UnityEngine;

[System.Serializable]
public class Activ_GO : MonoBehaviour {
	
	public Material[] materials;
	public int index;
	public int old_index;
	
	void Update () {
		
		
		if(old_index!=index){renderer.sharedMaterial=materials[index];}
		old_index=index;
	}
}
