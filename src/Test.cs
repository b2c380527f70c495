/*
 * On start it shows Camera1 for 5 s, then Camera2 for 3 s, then Camera3.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Test : MonoBehaviour {
    public GameObject Camera1;
    public GameObject Camera2;
    public GameObject Camera3;
    public new void Start() {
        StartCoroutine_Auto(cam1());
    }
    public virtual IEnumerator cam1() {
        Camera1.SetActive(true);
        yield return new WaitForSeconds(5);
        Camera1.SetActive(false);
        Camera2.SetActive(true);
        yield return new WaitForSeconds(3);
        Camera2.SetActive(false);
        Camera3.SetActive(true);
        // Nothing follows this last 5 s wait, so the coroutine simply ends and Camera3 stays
        // active.
        yield return new WaitForSeconds(5);
    }
    public virtual void Main() { }
}
