/*
 * Loops Woron forever through WorAnimIdle2 and then WorAnimIdle. It then plays SaundOpen once at
 * volume 0.6 and waits 2.18 s before starting over. Each stage starts the next as a new coroutine
 * rather than looping in place.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WoronZad : MonoBehaviour {
    public GameObject Woron;
    public AnimationClip WorAnimIdle;
    public AnimationClip WorAnimIdle2;
    public GameObject Sound;
    public AudioClip SaundOpen;
    public new void Start() {
        StartCoroutine_Auto(wor());
    }
    public virtual IEnumerator wor() {
        Woron.GetComponent<Animation>().clip = WorAnimIdle2;
        Woron.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimIdle2.length);
        StartCoroutine_Auto(wor2());
    }
    public virtual IEnumerator wor2() {
        Woron.GetComponent<Animation>().clip = WorAnimIdle;
        Woron.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimIdle.length);
        StartCoroutine_Auto(wor3());
    }
    public virtual IEnumerator wor3() {
        Sound.GetComponent<AudioSource>().clip = SaundOpen;
        Sound.GetComponent<AudioSource>().PlayOneShot(SaundOpen, 0.6f);
        // One round lasts WorAnimIdle2.length + WorAnimIdle.length + 2.18 s. For example, clips of
        // 1 s and 1.5 s give 4.68 s between plays of the sound.
        yield return new WaitForSeconds(2.18f);
        wor4();
    }
    public virtual void wor4() {
        // Restarting wor here closes the loop, so only one coroutine of the chain runs at a time.
        StartCoroutine_Auto(wor());
    }
    public virtual void Main() { }
}
