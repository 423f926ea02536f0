/*
 * On a Player-tagged trigger contact, calls HUD IncreaseDinoSariti and destroys itself.
 */
using UnityEngine;

public class saridino : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player"){
			HUDScript.Instance.IncreaseDinoSariti();
			Destroy(this.gameObject);
		}
	}
	}
