using UnityEngine;

public class Store_False : MonoBehaviour {
	
	public GameObject Detail_Store;
	
	public void ChangeToScene () 
	{
		// Store_button is not notified, so it keeps its own open state.
		Detail_Store.SetActive (false);
	}
}
