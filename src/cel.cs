/*
 * Each frame, shows kolco only while global.hero_activ equals num_pers, and hides it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class cel : MonoBehaviour {
    public GameObject kolco;

    public int num_pers = 1;

    public virtual void Update() {
        if (global.hero_activ == this.num_pers) this.kolco.SetActive(true); else this.kolco.SetActive(false);
    }

    public virtual void Main() {
    }
}
