/*
 * Plays a one-time takeoff on start. Woron and Woron2 first play WorAnimWzlet together. They then
 * play WorAnimFliy while WoronRUT and WoronRUT2 play RUTAnim and RUTAnim2. After RUTAnim's length,
 * die destroys both RUT objects and this GameObject.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WoronOff : MonoBehaviour {
    public GameObject Woron;
    public GameObject WoronRUT;
    public GameObject Woron2;
    public GameObject WoronRUT2;
    public AnimationClip WorAnimWzlet;
    public AnimationClip WorAnimFliy;
    public AnimationClip RUTAnim;
    public AnimationClip RUTAnim2;
    public new void Start() {
        StartCoroutine_Auto(idle());
    }
    public virtual IEnumerator idle() {
        Woron.GetComponent<Animation>().clip = WorAnimWzlet;
        Woron.GetComponent<Animation>().Play();
        Woron2.GetComponent<Animation>().clip = WorAnimWzlet;
        Woron2.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(WorAnimWzlet.length);
        StartCoroutine_Auto(idle2());
    }
    public virtual IEnumerator idle2() {
        Woron.GetComponent<Animation>().clip = WorAnimFliy;
        Woron.GetComponent<Animation>().Play();
        Woron2.GetComponent<Animation>().clip = WorAnimFliy;
        Woron2.GetComponent<Animation>().Play();
        WoronRUT.GetComponent<Animation>().clip = RUTAnim;
        WoronRUT.GetComponent<Animation>().Play();
        WoronRUT2.GetComponent<Animation>().clip = RUTAnim2;
        WoronRUT2.GetComponent<Animation>().Play();
        // Only RUTAnim's length is waited for. If RUTAnim2 is longer, WoronRUT2 is destroyed
        // before its clip finishes.
        yield return new WaitForSeconds(RUTAnim.length);
        die();
    }
    public virtual void die() {
        Destroy(WoronRUT);
        Destroy(WoronRUT2);
        // Destroying this GameObject also removes this component. Woron and Woron2 are not
        // destroyed here.
        Destroy(gameObject);
    }
    public virtual void Main() { }
}
