/*
 * Resets time scale, creates or loads save data, then logs GetMancareCuleasa's value.
 */
using UnityEngine;

public class startload : MonoBehaviour {
	
	void Start () {
		Time.timeScale = 1.0f;
		SaveManager.CreateAndLoadData();

		
		float strangere = SaveManager.GetMancareCuleasa ();
		Debug.Log ("Am strans" + strangere + "mancare");


		
		
	}
}
