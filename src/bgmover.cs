/*
 * Scrolls this object along x at speed units per second unless Fredcontroler.bgStaiPeLoc is set.
 * Update copies that flag into halt.
 */
using UnityEngine; 

public class bgmover : MonoBehaviour {
	
	public float speed=0f;
	
	float move=0;
	
	bool halt=false;
	
	// Update is called once per frame
	void Update () {
		if(Fredcontroler.bgStaiPeLoc){
			halt=true;
		}else{
			halt=false;
		}
	}
	
	void FixedUpdate(){
		if(!halt){
			Vector3 position=transform.position;
			// In FixedUpdate, deltaTime is the fixed step: a speed of -2 with a 0.02 step moves
			// -0.04 each step.
			position.x+=speed*Time.deltaTime;
			transform.position=position;
		}
		else{
			Vector3 position=transform.position;
			position.x+=0*Time.deltaTime;
			transform.position=position;
		}
	}
}
