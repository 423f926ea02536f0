/*
 * Moves the object up and down at walkSpeed between margini units below and above its starting
 * height. It reverses direction when it reaches either bound.
 */
using UnityEngine;

public class up_down : MonoBehaviour {



	private float wallBottom;
	private float wallTop;
	private Vector3 walkAmount;
	private float startpos;
	public float walkSpeed = 2;
	public float margini=20;
	private float walkingDirection = 1;


	
	void Start () {
		startpos=transform.position.y;
		wallBottom = startpos - margini;
		wallTop = startpos + margini;
	}
	


	void Update () {
		// The step is scaled by deltaTime, so 2 units per second at 60 fps moves about 0.033 per
		// frame. The bound check runs before the move, so the object can pass a bound by one step.
		walkAmount.y = walkingDirection * walkSpeed * Time.deltaTime;
		if (walkingDirection > 0 && transform.position.y >= wallTop) {
			walkingDirection = -1;
			transform.localScale = transform.localScale;

		}
		else if (walkingDirection < 0 && transform.position.y <= wallBottom) {
			walkingDirection = 1;
			transform.localScale = transform.localScale;
		}
		transform.Translate (walkAmount); 
	}
}
