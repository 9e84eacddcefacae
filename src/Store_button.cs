using UnityEngine;

public class Store_button : MonoBehaviour {

	public GameObject Detail_Store;
	public int Store;
	int Number;
	public AudioClip Button_Sound;

	void Update()
	{
		// Update applies the Store state every frame, so the panel's close button (Store_False)
		// closes it through this state.
		if(Store == 0)
		{
			Number = 1;
			Detail_Store.SetActive (false);
		}
		
		if(Store == 1)
		{
			Number = -1;
			Detail_Store.SetActive (true);
		}
	}

	public void ChangeToScene () 
	{
		audio.PlayOneShot (Button_Sound);
		// Number is set opposite to the current state, so each press toggles Store between 0 and
		// 1.
		Store += Number;
	}
}
