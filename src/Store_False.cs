using UnityEngine;

public class Store_False : MonoBehaviour {
	
	public GameObject Detail_Store;
	public Store_button Store_button;
	
	public void ChangeToScene () 
	{
		// Store_button's state is closed too, so its Update keeps the panel hidden.
		Store_button.Store = 0;
		Detail_Store.SetActive (false);
	}
}
