/*
 * A flying enemy that carries a rocket. Entering the bird trigger starts staidrop, which frees the
 * joint, lets the rocket fall and then launches it. After that, Update drives the rocket left and
 * the flyer triples its speed.
 */
using UnityEngine;
using System.Collections;

public class enemyflyscript : MonoBehaviour {
	
	public AudioClip pterasound;
	private Animator shipanim;
	public int flyspeed;
	public GameObject rocket;
	private float rand;
	private bool dropped;
	private bool gogo;
	
	public float rocketSpeedMultiplier = 2.0f;
	
	void Start () {
		shipanim=GetComponent<Animator>();
		dropped=false;
		gogo=false;
	}
	
	void Update () {
		fly(flyspeed);
		
		if (gogo && rocket != null)
		{
			if (dropped)
			{
				// y is forced to 0 every frame, so the rocket stops falling and flies level at
				// flyspeed times rocketSpeedMultiplier; 4 × 2 gives -8.
				rocket.rigidbody2D.velocity = new Vector2 (-flyspeed * rocketSpeedMultiplier, 0);
			}
			else
			{
				rocket.rigidbody2D.velocity = new Vector2 (-flyspeed, 0);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D lineSight)
	{
		if (lineSight.name.Equals ("bird trigger")) {
			// Turning this collider off means the drop starts only once.
			GetComponent<BoxCollider2D>().enabled=false;
			StartCoroutine(staidrop());
		}
		if(lineSight.transform.name== "AttackCollider")
		{
			Destroy(this.gameObject);	
		}
	}
	
	private IEnumerator staidrop()
	{
		yield return new WaitForSeconds(0.1f);
		GetComponent<DistanceJoint2D>().enabled=false;
		shipanim.SetTrigger("drop'em");
		rocket.rigidbody2D.gravityScale=4f;
		yield return new WaitForSeconds(0.2f);
		gogo=true;
		rocket.GetComponent<Animator>().SetTrigger("launch");
		dropped=true;
	}
	
	void fly(int flyspeed)
	{	if (!Fredcontroler.isdead) {
			if (dropped)
			{
				rigidbody2D.velocity = new Vector2 (-3 * flyspeed, rigidbody2D.velocity.y);
			}
			else
			{
				// Integer division: a flyspeed of 5 gives -2.
				rigidbody2D.velocity = new Vector2 (-flyspeed/2, rigidbody2D.velocity.y);
			}
		}
	}
}
