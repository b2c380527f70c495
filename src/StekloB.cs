/*
 * On start it switches on twelve Okno objects one after another, mostly half a second apart. It
 * then destroys its own GameObject.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StekloB : MonoBehaviour {
    public GameObject Okno1;
    public GameObject Okno2;
    public GameObject Okno3;
    public GameObject Okno4;
    public GameObject Okno5;
    public GameObject Okno6;
    public GameObject Okno7;
    public GameObject Okno8;
    public GameObject Okno9;
    public GameObject Okno10;
    public GameObject Okno11;
    public GameObject Okno12;
    public new void Start() {
        StartCoroutine_Auto(bah());
    }
    public virtual IEnumerator bah() {
        Okno1.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno2.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno3.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno4.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno5.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno6.SetActive(true);
        // One-second pauses before Okno7 and Okno11 break the half-second rhythm. The nine 0.5 s
        // waits plus the two 1 s waits put Okno12 6.5 s after Okno1.
        yield return new WaitForSeconds(1);
        Okno7.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno8.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno9.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno10.SetActive(true);
        yield return new WaitForSeconds(1);
        Okno11.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Okno12.SetActive(true);
        // The self-destroy comes only after Okno12 is active, so the whole sequence finishes once
        // and never repeats.
        Destroy(gameObject);
    }
    public virtual void Main() { }
}
