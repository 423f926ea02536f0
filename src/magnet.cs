/*
 * Moves this object toward the last Magnet-tagged trigger it entered, at most 0.8 units per frame,
 * for as long as that object exists.
 */
using UnityEngine;

public class magnet : MonoBehaviour {
	private GameObject target;

	void Update()
	{
		if(target){
			transform.position = Vector2.MoveTowards(transform.position, target.transform.position, 0.8f);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Magnet"){
			target = other.gameObject;
		}
	}
}
