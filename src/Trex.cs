/*
 * Drives a chasing dinosaur to the right, raising its speed by one every 45 seconds up to a cap,
 * and halts it while Fredcontroler.isdead is set. Triggers play a sound or a bite animation.
 */
using UnityEngine;
using System.Collections;

public class Trex : MonoBehaviour {
	
	/// <summary>
	/// Static, so every Trex shares this one sound cooldown. Start clears it.
	/// </summary>
	public static bool TrexSoundBool;
	
	private Animator dinoanim;
	private float dinoSpeed=10.5f;
	private float dinomaxSpeed=15.5f;
	private float acceleration=1f;
	
	// Use this for initialization
	void Start () {
		TrexSoundBool=false;
		dinoanim=GetComponent<Animator>();
		Dino_aps();
	}
	
	// Update is called once per frame
	void Update () {
		if(Fredcontroler.inRevive)
		{
			// While reviving, the speed drops back to 10.5, even in the tutorial.
			dinoSpeed=10.5f;
		}
	}
	
	void FixedUpdate()
	{
		if (Fredcontroler.isdead) {
			rigidbody2D.velocity = new Vector2 (0, rigidbody2D.velocity.y);
			dinoanim.SetFloat ("dSpeed", 0);
		} else{
			dinoanim.SetFloat ("dSpeed", 1);
			rigidbody2D.velocity = new Vector2 (dinoSpeed, rigidbody2D.velocity.y);
		}
	}
	
	void Dino_aps()
	{
		// From 10.5 the speed goes 11.5, 12.5, 13.5, 14.5, 15.5 and then stops, since 15.5 is not
		// below the cap. The tutorial starts at 12.5.
		InvokeRepeating ("Dino_acc", 45f, 45f);
		if (Application.loadedLevelName.Equals ("tutorial"))
			dinoSpeed = 12.5f;
	}
	
	void Dino_acc()
	{
		if(dinoSpeed<dinomaxSpeed)
		{
			dinoSpeed+=acceleration;
		}
		Debug.Log(dinoSpeed);
	}
	
	void OnTriggerEnter2D(Collider2D rex)
	{
		if (rex.tag == "Arma" && !TrexSoundBool) {
			TrexSoundBool = true;
			audio.Play ();
			Handheld.Vibrate ();
			StartCoroutine (soundOn ());
		}
		if (rex.tag == "Player" && Fredcontroler.grounded && name.Equals ("Mr.TREX")) {
			dinoanim.SetTrigger ("dinobite");
		}
	}
	
	IEnumerator soundOn()
	{
	yield return new WaitForSeconds(15f);
		TrexSoundBool=false;
	}
}
