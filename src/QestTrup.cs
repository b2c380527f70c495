/*
 * Picap plays touchSound, destroys PicapSwich, activates Key, the Zapis and Ras objects and
 * TrigerOBJ, and deactivates DoorClosr. ZP1 then shows Zametka two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class QestTrup : MonoBehaviour {
    public GameObject PicapSwich;
    public GameObject Key;
    public GameObject DoorClosr;
    public GameObject Zametka;
    public GameObject ZapisRU;
    public GameObject ZapisENG;
    public GameObject RasRU;
    public GameObject RasENG;
    public GameObject TrigerOBJ;
    public AudioClip touchSound;
    public AudioSource Sound;
    public virtual void Picap() {
        Sound.GetComponent<AudioSource>().clip = touchSound;
        // PlayOneShot plays the clip passed to it at volume 1. Assigning clip above only changes
        // the source's default clip.
        Sound.GetComponent<AudioSource>().PlayOneShot(touchSound, 1);
        Destroy(PicapSwich);
        Key.SetActive(true);
        DoorClosr.SetActive(false);
        ZapisRU.SetActive(true);
        ZapisENG.SetActive(true);
        RasRU.SetActive(true);
        RasENG.SetActive(true);
        TrigerOBJ.SetActive(true);
        StartCoroutine_Auto(ZP1());
    }
    public virtual IEnumerator ZP1() {
        yield return new WaitForSeconds(2);
        Zametka.SetActive(true);
    }
    public virtual void Main() { }
}
