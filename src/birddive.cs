/*
 * Flies a bird enemy left at flyspeed while Fredcontroler.isdead is false, and sets each clone's
 * height by its name. Every clone except inamic 1_2(Clone) plays a charge sound after half a
 * second and steers toward the height of any line of sight it enters. Hits from AttackCollider or
 * obuz_0(Clone) play its death.
 */
using UnityEngine; 
using System.Collections; 

public class birddive : MonoBehaviour {

	Animator dinoanim;
	
	public int flyspeed;
	
	public AudioClip charge;
	public AudioClip death;
	
	private GameObject target;
	
	private bool bHasPlayedSound;
	
	private IEnumerator WaitSoundPlay(float fWaitTime)
	{
		yield return new WaitForSeconds(fWaitTime);
		
		audio.PlayOneShot(charge, 0.9f);
	}
	
	void Start()
	{
		dinoanim=GetComponent<Animator>();
		if(this.name.Equals("inamic 1_0(Clone)")){
			// The int overload leaves out 18, so the height is a whole number from 10 to 17.
			this.transform.position=new Vector3(transform.position.x,Random.Range(10,18),transform.position.z);
		}
		if(this.name.Equals("inamic 1_2(Clone)")){
			this.transform.position=new Vector3(transform.position.x,14,transform.position.z);
		}
		if(this.name.Equals("inamic 1_1(Clone)")){
			this.transform.position=new Vector3(transform.position.x,16,transform.position.z);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{	
		fly (flyspeed);
		
		if (this.name != "inamic 1_2(Clone)")
		{
			if (target !=null)
			{
				if (!bHasPlayedSound)
				{
					bHasPlayedSound = true;
					StartCoroutine(WaitSoundPlay(0.5f));
				}
				// Only y changes, by at most 0.75 units per frame. Assigning a Vector2 also sets z
				// to 0.
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x,target.transform.position.y),0.75f);
			}
			else
			{
				if (!bHasPlayedSound)
				{
					bHasPlayedSound = true;
					StartCoroutine(WaitSoundPlay(0.5f));
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D lineSight){
		if (lineSight.name.Equals("line of sight"))
		{
			target = lineSight.gameObject;
		}
		
		if (lineSight.name.Equals ("AttackCollider") || lineSight.name.Equals ("obuz_0(Clone)")) {
			// Turning the collider off keeps later hits from playing the death again.
			GetComponent<CircleCollider2D>().enabled=false;
			dinoanim.SetTrigger("dinodead");
			audio.PlayOneShot(death, 0.9f);
		}
	}
	
	void fly(int flyspeed)
	{	if (!Fredcontroler.isdead) {
			rigidbody2D.velocity = new Vector2 (-flyspeed, rigidbody2D.velocity.y);
		}
	}
}
