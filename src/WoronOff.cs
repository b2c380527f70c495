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
    /// <summary>
    /// Take-off clip, then the flight clips, then the ravens are removed.
    /// </summary>
    public new void Start() {
        StartCoroutine_Auto(idle());
    }
    public virtual IEnumerator idle() {
        ((Animation)Woron.GetComponent<Animation>()).clip = WorAnimWzlet;
        ((Animation)Woron.GetComponent<Animation>()).Play();
        ((Animation)Woron2.GetComponent<Animation>()).clip = WorAnimWzlet;
        ((Animation)Woron2.GetComponent<Animation>()).Play();
        yield return new WaitForSeconds(WorAnimWzlet.length);
        StartCoroutine_Auto(idle2());
    }
    public virtual IEnumerator idle2() {
        ((Animation)Woron.GetComponent<Animation>()).clip = WorAnimFliy;
        ((Animation)Woron.GetComponent<Animation>()).Play();
        ((Animation)Woron2.GetComponent<Animation>()).clip = WorAnimFliy;
        ((Animation)Woron2.GetComponent<Animation>()).Play();
        ((Animation)WoronRUT.GetComponent<Animation>()).clip = RUTAnim;
        ((Animation)WoronRUT.GetComponent<Animation>()).Play();
        ((Animation)WoronRUT2.GetComponent<Animation>()).clip = RUTAnim2;
        ((Animation)WoronRUT2.GetComponent<Animation>()).Play();
        // Only RUTAnim's length is waited on; if RUTAnim2 runs longer, it is cut off when die
        // runs.
        yield return new WaitForSeconds(RUTAnim.length);
        die();
    }
    public virtual void die() {
        // The RUT objects are destroyed with this object; Woron and Woron2 are not destroyed here.
        Destroy(WoronRUT);
        Destroy(WoronRUT2);
        Destroy(gameObject);
    }
    public virtual void Main() { }
}
