/*
 * Destroys this object when a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class saripiatra : MonoBehaviour {

	
	void OnTriggerEnter2D(Collider2D other){

		if (other.tag == "Player"){
			
			Destroy(this.gameObject);
				}
		}
	}
