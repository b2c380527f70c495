using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class DoorOpenClose : MonoBehaviour
{
	/// <summary>
	/// Plays the close clip at 0.8 volume, swaps the closed-door objects, removes TeleporLevel and
	/// starts SMS; PlayOneShot plays the clip it is given, whatever the clip field holds.
	/// </summary>
	public virtual void DoorCloseS ()
	{
		Sound.GetComponent<AudioSource>().clip = SaundClose;
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundClose, 0.8f);
		DoorClose.SetActive(false);
		DoorCloseD.SetActive(true);
		UnityEngine.Object.Destroy(TeleporLevel);
		StartCoroutine(SMS());
	}
	
	/// <summary>
	/// Plays the open clip at full volume and activates LevelWin.
	/// </summary>
	public virtual void DoorOpen ()
	{
		Sound.GetComponent<AudioSource>().clip = SaundOpen;
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundOpen, 1);
		LevelWin.SetActive(true);
	}
	
	/// <summary>
	/// Only plays the second close clip and changes no objects.
	/// </summary>
	public virtual void DoorCloseS2 ()
	{
		Sound.GetComponent<AudioSource>().clip = SaundClose2;
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundClose2, 0.8f);
	}
	
	/// <summary>
	/// Runs as a coroutine, so the three objects appear four seconds after DoorCloseS.
	/// </summary>
	public virtual IEnumerator SMS ()
	{
		yield return new WaitForSeconds(4);
		Soobshenie.SetActive(true);
		BlocnotRUS.SetActive(true);
		BlocnotENG.SetActive(true);
	}
	
	public virtual void Main ()
	{
	}
	
	public DoorOpenClose ()
	{
	}
	
	public GameObject Sound;
	
	public AudioClip SaundOpen;
	
	public AudioClip SaundClose;
	
	public AudioClip SaundClose2;
	
	public GameObject DoorClose;
	
	public GameObject DoorCloseD;
	
	public GameObject LevelWin;
	
	public GameObject Soobshenie;
	
	public GameObject BlocnotRUS;
	
	public GameObject BlocnotENG;
	
	public GameObject TeleporLevel;
}
