/*
 * On start, sets horizontal velocity to 10 and keeps the vertical velocity.
 */
using UnityEngine;

public class pasarestart : MonoBehaviour {


	void Start () {

		rigidbody2D.velocity = new Vector2 (10, this.rigidbody2D.velocity.y);
		}

	
	void Update () {

		if (Fredcontroler.startSpeed) {
		}
	}
}
