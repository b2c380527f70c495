/*
 * Starts two independent endless animation loops together. kz alternates WorAnimIdle and
 * WorAnimIdle2, waiting each clip's length. Woron2 plays the same clips in the opposite order and
 * adds a 2.18 s pause per round, so the two birds drift out of step. Each stage starts the next as
 * a new coroutine, and nothing here stops either chain.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Woron : MonoBehaviour {
    public GameObject kz;
    public GameObject Woron2;
    public AnimationClip WorAnimIdle;
    public AnimationClip WorAnimIdle2;
    public new void Start() {
        StartCoroutine_Auto(idle());
        StartCoroutine_Auto(wor());
    }
    public virtual IEnumerator idle() {
        kz.GetComponent<Animation>().clip = WorAnimIdle;
        kz.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimIdle.length);
        // Each coroutine ends right after starting its successor, so each chain has one active
        // coroutine at a time.
        StartCoroutine_Auto(idle2());
    }
    public virtual IEnumerator idle2() {
        kz.GetComponent<Animation>().clip = WorAnimIdle2;
        kz.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimIdle2.length);
        // idle3 only restarts idle, which closes the kz loop.
        idle3();
    }
    public virtual void idle3() {
        StartCoroutine_Auto(idle());
    }
    public virtual IEnumerator wor() {
        Woron2.GetComponent<Animation>().clip = WorAnimIdle2;
        Woron2.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimIdle2.length);
        StartCoroutine_Auto(wor2());
    }
    public virtual IEnumerator wor2() {
        Woron2.GetComponent<Animation>().clip = WorAnimIdle;
        Woron2.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimIdle.length);
        StartCoroutine_Auto(wor3());
    }
    public virtual IEnumerator wor3() {
        // With both clips 1 s long, kz repeats every 2 s while Woron2 repeats every 4.18 s.
        yield return new WaitForSeconds(2.18f);
        wor4();
    }
    public virtual void wor4() {
        StartCoroutine_Auto(wor());
    }
    public virtual void Main() { }
}
