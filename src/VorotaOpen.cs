/*
 * TouchPl hides TouchOBJ, plays VorAnim on Vorota's Animation, and plays SaundOpen once at volume
 * 0.6 through Sound's AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class VorotaOpen : MonoBehaviour {
    public GameObject TouchOBJ;
    public GameObject Vorota;
    public AnimationClip VorAnim;
    public GameObject Sound;
    public AudioClip SaundOpen;
    public virtual void TouchPl() {
        TouchOBJ.SetActive(false);
        // Assigning clip first makes the parameterless Play() below use VorAnim.
        Vorota.GetComponent<Animation>().clip = VorAnim;
        Vorota.GetComponent<Animation>().Play();
        Sound.GetComponent<AudioSource>().clip = SaundOpen;
        Sound.GetComponent<AudioSource>().PlayOneShot(SaundOpen, 0.6f);
    }
    public virtual void Main() { }
}
