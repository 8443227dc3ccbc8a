/*
 * Shows a game-over image and an exit button, both scaled to the screen height. It loads the
 * name_to scene when _time runs out, when any key is pressed or when the button is clicked, and
 * shares its scale through global.gl_scale.
 */
using System;
using UnityEngine;

[Serializable]
public class gameover : MonoBehaviour {
    public Texture2D game_over_;

    public GUIStyle button_exit;

    public Texture2D Kursor_;

    public float scale_ = 1.5f;

    public string name_to = "menu";

    public float _time = 10f;

    public float scale_2;

    public virtual void Update() {
        // scale_2 moves 0.1 per frame toward Screen.height / 369 and then hovers within one step
        // of it; a 738-pixel screen settles near 2.
        if (!(Screen.height >= 369 * this.scale_2)) this.scale_2 -= 0.1f;
        if (!(Screen.height <= 369 * this.scale_2)) this.scale_2 += 0.1f;
        global.gl_scale = this.scale_2;
        this._time -= Time.deltaTime;
        if (!(this._time >= 0)) Application.LoadLevel(this.name_to);
        if (Input.anyKey) Application.LoadLevel(this.name_to);
    }

    public virtual void OnGUI() {
        // The 512 by 369 image is offset by about half its scaled size, which centres it.
        GUI.DrawTexture(new Rect(Screen.width / 2 - 256f * this.scale_2, Screen.height / 2 - 184f * this.scale_2, 512f * this.scale_2, 369f * this.scale_2), this.game_over_);
        if (GUI.Button(new Rect(Screen.width - 62.022472f * this.scale_2, Screen.height - 62.022472f * this.scale_2, 57.52809f * this.scale_2, 57.52809f * this.scale_2), string.Empty, this.button_exit)) Application.LoadLevel(this.name_to);
    }

    public virtual void Main() {
    }
}
