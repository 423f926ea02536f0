/*
 * A ground enemy that starts charging left at atkspeed once it enters a line of sight. It dies
 * when struck by AttackCollider or obuz_0(Clone), or when it touches the Player while
 * Fredcontroler.powerused or shielded is set. The trigger only raises a flag; the next Update
 * turns off its colliders, makes it kinematic and plays the death.
 */
using UnityEngine; 

public class enemyscript : MonoBehaviour {

	private bool dinoshielded;
	private bool dinoatk;
	private GameObject colliders;

	public AudioClip charge;
	public AudioClip death;
	
	bool dinodead=false;
	
	Animator dinoanim;
	public int atkspeed=5;
		
	// Use this for initialization
	void Start () {
		rigidbody2D.isKinematic = false;
		dinoanim=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update() {
		attack (atkspeed);
		if (dinodead || dinoshielded) {
			dinodead=false;
			dinoshielded=false;
			// The inamic 2_0 variants use a polygon and a circle collider. Every other name turns
			// off a circle and a box collider, so those components must exist.
			if (this.name.Equals("inamic 2_0(Clone)") || this.name.Equals("inamic 2_0 dark(Clone)") || this.name.Equals ("inamic 2_0_acvariu(Clone)") || this.name.Equals ("inamic 2_0_jungle(Clone)")) {
				gameObject.GetComponent<PolygonCollider2D>().enabled = false;
				gameObject.GetComponent<CircleCollider2D>().enabled = false;
			} else if (this.name.Equals ("obstacol_2") || name.Equals ("obstacol_2_dark")) {
				gameObject.GetComponent<CircleCollider2D>().enabled = false;
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
			} else {
				gameObject.GetComponent<CircleCollider2D>().enabled = false;
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
			// Kinematic keeps physics from moving the body after death.
			rigidbody2D.isKinematic = true;
			dinoanim.SetTrigger ("dinodead");
			audio.PlayOneShot (death, 0.5f);
		}
	}
	void OnTriggerEnter2D(Collider2D lineSight){
		if (lineSight.name.Equals ("line of sight")) {
			// The obstacol_2 names never charge.
			if(this.name!="obstacol_2" && this.name!="obstacol_2_dark"){
				dinoanim.SetFloat("dSpeed",1);
				dinoatk=true;
				audio.PlayOneShot(charge, 0.5f);
			}
		}
		if (lineSight.tag == "Player") {
			if (Fredcontroler.powerused){
				dinodead = true;
			} else {
				if (Fredcontroler.shielded){
					dinoshielded=true;
				}
			}
		}
		if (lineSight.transform.name.Equals ("AttackCollider") || lineSight.transform.name.Equals ("obuz_0(Clone)")) {
			dinodead=true;
		}
	}
	void attack(int atkspeed)
	{	if (dinoatk && !Fredcontroler.isdead) {
			rigidbody2D.velocity = new Vector2 (-atkspeed, rigidbody2D.velocity.y);
		}
	}
}
