/*
 * Runs a scripted cutscene when the object starts. Half a second after Friz is switched on, cam
 * turns off both player cameras, Pause and CameraNG and shows CameraKlip. staranim then plays
 * touchSound and later restores the player view and activates AIPachka, AntiFriz and AI. The
 * static FadeInOut fields are set to direction 1 and then to -1 around the switch back.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FinalLevelSC : MonoBehaviour {
    public Camera PlayerCamera1;
    public Camera PlayerCamera2;
    public GameObject Pause;
    public GameObject CameraNG;
    public GameObject ElisStolb;
    public GameObject AIPachka;
    public GameObject CameraKlip;
    public AudioClip touchSound;
    public AudioSource Sound;
    public GameObject Friz;
    public GameObject AntiFriz;
    public GameObject AI;
    /// <summary>
    /// Friz is activated before the half-second delay, so it is already on when cam runs.
    /// </summary>
    public new IEnumerator Start() {
        Friz.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        cam();
    }
    public virtual void cam() {
        PlayerCamera1.GetComponent<Camera>().enabled = false;
        PlayerCamera2.GetComponent<Camera>().enabled = false;
        Pause.SetActive(false);
        CameraNG.SetActive(false);
        CameraKlip.SetActive(true);
        // staranim runs as a separate coroutine, so cam returns at once while the timed sequence
        // continues frame by frame.
        StartCoroutine_Auto(staranim());
    }
    public virtual IEnumerator staranim() {
        Sound.GetComponent<AudioSource>().clip = touchSound;
        Sound.GetComponent<AudioSource>().Play();
        // Timeline from cam: 13 s of clip, FadeInOut direction 1 at speed 0.4, 1 s, camera
        // restore, 1 s, then direction -1 at speed 0.5 and the AI objects, about 15 s in all.
        yield return new WaitForSeconds(13f);
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.4f;
        yield return new WaitForSeconds(1);
        ElisStolb.SetActive(false);
        Pause.SetActive(true);
        CameraNG.SetActive(true);
        PlayerCamera1.GetComponent<Camera>().enabled = true;
        PlayerCamera2.GetComponent<Camera>().enabled = true;
        CameraKlip.SetActive(false);
        yield return new WaitForSeconds(1);
        FadeInOut.fadeDir = -1;
        FadeInOut.fadeSpeed = 0.5f;
        AIPachka.SetActive(true);
        AntiFriz.SetActive(true);
        AI.SetActive(true);
    }
    public virtual void Main() { }
}
