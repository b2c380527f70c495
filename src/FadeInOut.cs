using System;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour {
    // Other scripts set these on the class: fadeDir 1 fades the screen to black, -1 fades it back
    // in, and fadeSpeed is how much the darkness changes each second.
    public static int fadeDir;
    public static float fadeSpeed;
    // A blank full-screen texture, drawn in black at the current darkness.
    public Texture2D fadeTexture;
    public float alpha;
    public virtual void Update() {
        alpha = Math.Clamp(alpha + fadeDir * fadeSpeed * Time.deltaTime, 0, 1);
    }
    public virtual void OnGUI() {
        GUI.color = new Color(0, 0, 0, alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
    }
    public virtual void Main() { }
}
