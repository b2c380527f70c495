/*
 * On start it disables AI, sets FadeInOut direction 1 at speed 0.5, and two seconds later destroys
 * the player objects and loads scene "Load2".
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelWin : MonoBehaviour {
    public GameObject AI;
    public GameObject Player;
    public GameObject PlayerNGUI;
    public new IEnumerator Start() {
        AI.SetActive(false);
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.5f;
        yield return new WaitForSeconds(2);
        Destroy(Player);
        Destroy(PlayerNGUI);
        Application.LoadLevel("Load2");
    }
    public virtual void Main() { }
}
