/*
 * Plays the button sound, then asks Purchases to buy item "43200gold".
 */
using UnityEngine;

public class KRW10000_INAPP : MonoBehaviour {

	public AudioClip Button_Sound;
	public void ChangeToScene () 
	{
		audio.PlayOneShot (Button_Sound);
		Purchases.PurchaseItem("43200gold");
	}
}
