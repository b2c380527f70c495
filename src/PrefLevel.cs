/*
 * On start it writes Level as 2 and resets ZapR1 and ZapR2 to 0 in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class PrefLevel : MonoBehaviour {
    public new void Start() {
        PlayerPrefs.SetInt("Level", 2);
        PlayerPrefs.SetInt("ZapR1", 0);
        PlayerPrefs.SetInt("ZapR2", 0);
    }
    public virtual void Main() { }
}
