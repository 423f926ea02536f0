/*
 * Drives the player character of a side-scrolling runner. Each physics step sets horizontal
 * velocity from currentSpeed, checks ground contact and turns shield or magnet flags into timed
 * coroutines. Each frame turns flags set elsewhere (isjumping, isattacking, istanking, sps,
 * kaboom), or keys, into jumps, attacks, tank shots and super speed, clearing each flag once it is
 * used. OnTriggerEnter2D decides, from powerused and shielded, whether an enemy, platform enemy or
 * rock kills the player or is knocked out, and feeds pickups into HUDScript counters. Start
 * freezes time with Time.timeScale 0, and within this class only getReady sets it back to 1.
 */
using UnityEngine;
using System.Collections;
using System;

public class Fredcontroler : MonoBehaviour
{
	public AudioClip jumpsound;
	public AudioClip batamiss;
	public AudioClip batahit;
	public AudioClip moaresound;
	public AudioClip[] eat;
	public AudioClip yuhuu;
	public AudioClip yuhuhu;
	public GameObject[] cartoonhit;
	/// <summary>
	/// Index into cartoonhit, drawn with Range(0,5), so cartoonhit needs at least five entries.
	/// </summary>
	private int p;
	/// <summary>
	/// Set by other code when an attack lands; Update consumes it, plays the hit, spawns an effect
	/// and reads the attackCollider type flags.
	/// </summary>
	public static bool kaboom;
	/// <summary>
	/// Power-up tuning derived in Start from saved upgrade levels: mg is magnet seconds, sh shield
	/// seconds, mt the multiplier value, eg food given by an egg.
	/// </summary>
	public static int mg = 0;
	public static int sh = 0;
	public static float mt = 0;
	public static float psr = 0;
	public static int eg = 0;
	
	/// <summary>
	/// Lets a vartej trigger start super speed only once; waitsuperspeed clears it when the boost
	/// ends.
	/// </summary>
	private bool hasPlayed = false;

	/// <summary>
	/// Player x from the previous physics step, used to detect a stall.
	/// </summary>
	private float lastPos;
	/// <summary>
	/// True when the last physics step moved the player forward by a speed of at most 0.0000001,
	/// which includes standing still or moving back.
	/// </summary>
	public static bool bgStaiPeLoc = false;
	public GameObject magnet;
	public GameObject fred;
	public GameObject pasare;
	public GameObject shield;
	
	public GameObject bullet;
	public GameObject battack;
	public GameObject bjump;
	public GameObject bpause;
	public GameObject btanc;
	public GameObject hud;

	public static Fredcontroler Instance
	{
		get { return myInstance; }
	}
	
	public AudioClip[] enemyHitSounds;
	public AudioClip[] attackSounds;
	public AudioSource sorc;
	
	//costum
	public RuntimeAnimatorController[] costume;
	
	
	
	private Animator anim;
	/// <summary>
	/// Written into the x velocity on every physics step unless super speed is active.
	/// </summary>
	public float currentSpeed;//viteza
	public static float bgSpeed;
	
	/// <summary>
	/// Upward force added once per jump in Update; the 10 on x gives a small forward push.
	/// </summary>
	private float jumpForce = 2000f;//sare
	private float groundRadius = 0.5f;//sare
	
	//pentru superspeed
	public static float superspeed = 50f;
	
	/// <summary>
	/// Accelerate adds acceleration every 35 s only while below maxSpeed, so 9.5 becomes 10.5 and
	/// then stops.
	/// </summary>
	public float maxSpeed = 10f;
	private float acceleration = 1f;
	
	public static bool startSpeed = false;
	public static bool shielded;
	
	
	public static bool hasSpeed = false;
	public static bool isMagnetic = false;
	
	public static bool grounded = false;//la fel si la sare
	
	public static bool isdead = false;
	public static bool isattacking = false;
	public static bool istanking = false;
	public static bool sps = false;
	/// <summary>
	/// True while super speed runs: jumping is blocked, velocity is not overridden, and collisions
	/// knock enemies out instead of killing the player.
	/// </summary>
	public static bool powerused = false;
	
	/// <summary>
	/// True for 10 s after a multiplier pickup.
	/// </summary>
	public static bool multi = false;
	
	public Transform groundCheck;
	
	public LayerMask whatIsGround;
	
	public static bool isjumping = false;
	
	public static bool inRevive = false;
	
	public static bool bHasTank = false;

	public SpriteRenderer[] rendere;
	/// <summary>
	/// Length of the ray DestroyCloseEnemies casts on revive.
	/// </summary>
	public float reviveEnemyDestructRange = 15;

	public bool inSuperSpeed = false;

	/// <summary>
	/// Marks that a shield period is in progress, so the speed swap and ihaveshield start only
	/// once; fInitialSpeed holds the speed restored afterwards.
	/// </summary>
	private bool bHasShield = false;
	private float fInitialSpeed;

	public TextMesh countdown;

	public string[] enemiesToDestructTags;
	private static Fredcontroler myInstance = null;

	/// <summary>
	/// Keeps the first instance in the static field; any later copy destroys its own GameObject.
	/// </summary>
	void Awake()
	{
		if (myInstance == null)
			myInstance = this;
		else if (myInstance != this)
		{
			Destroy(this.gameObject);
			
			return;
		}
	}
	
	private void Start()
	{
		Handheld.StopActivityIndicator();

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The game starts paused; getReady is the only place here that sets timeScale back to 1.
		Time.timeScale = 0;

		anim = GetComponent<Animator>();

		// Only a saved setting of 1 makes effects audible; any other value mutes this source.
		if(SaveManager.GetSfx() == 1)
			GetComponent<AudioSource>().volume = 1;
		else
			GetComponent<AudioSource>().volume = 0;

		// These statics outlive the scene, so a new run has to reset them here.
		isdead = false;
		sps = false;
		powerused = false;
		shielded = false;
		multi = false;
		inRevive = false;
		rigidbody2D.isKinematic = false;
		AcceleratePerSec ();

		// Upgrade level 0 gives a 5 s magnet, a (0+1)*3+7 = 10 s shield, a multiplier of 0.5 and
		// 10 food per egg; shield level 2 gives 16 s.
		mg = SaveManager.GetMagnet() + 5;
		sh = (SaveManager.GetDurationShield() + 1) * 3 + 7;
		mt = (SaveManager.GetMultiplier() + 1) * 0.5f ;
		eg = (SaveManager.GetBigEgg() + 1)* 10;;
	}
	
	private void FixedUpdate()
	{
		// Debug key T applies the shield at once, the same way as the shielded block below.
		if(Input.GetKeyDown(KeyCode.T))
		{
			shielded = true;
			anim.SetBool("shield",true);
			HUDScript.EnableDisable(this.bjump,false);
			HUDScript.EnableDisable(this.battack,false);
			HUDScript.EnableDisable(this.btanc,true);
			bHasTank = true;
			if(!this.bHasShield)
			{
				this.bHasShield = true;
				// The current speed is saved so ihaveshield can restore it after the fixed shield
				// speed of 25.
				fInitialSpeed = currentSpeed;
				currentSpeed = 25;
				StartCoroutine(ihaveshield());
			}
		}
		
		grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);

		anim.SetBool("ground",grounded);
		anim.SetFloat("vSpeed",rigidbody2D.velocity.y);
		
		// curPos is the x change since the last step; dividing by deltaTime turns it into a speed
		// for the stall test.
		float curPos = transform.position.x - lastPos;
		lastPos = transform.position.x;

		if((curPos / Time.deltaTime) <= 0.0000001f)
			bgStaiPeLoc = true;
		else bgStaiPeLoc = false;

		if(!powerused)
		{
			rigidbody2D.velocity = new Vector2(currentSpeed, rigidbody2D.velocity.y);//!!! VECTOR2
		}

		// This runs after the velocity assignment, so a dead player keeps falling but stops moving
		// forward; the die trigger is set again on every step.
		if(isdead)
		{
			rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
			anim.SetTrigger("die");
		}
		
		// isMagnetic is a one-shot request, cleared here so the magnet coroutine starts once.
		if(isMagnetic)
		{
			isMagnetic = false;
			StartCoroutine("waitmagnet");
		}
		
		// shielded stays true for the whole shield, so this block runs every step; bHasShield
		// limits the speed swap and the coroutine to the first one.
		if(shielded)
		{
			anim.SetBool("shield",true);
			HUDScript.EnableDisable(this.bjump,false);
			HUDScript.EnableDisable(this.battack,false);
			HUDScript.EnableDisable(this.btanc,true);
			bHasTank = true;
			if(!this.bHasShield)
			{
				fInitialSpeed = currentSpeed;
				currentSpeed = 25;
				this.bHasShield = true;
				StartCoroutine (ihaveshield());
			}
		}
		
	}
	
	void Update()
	{
		// A jump needs ground contact; a queued isjumping is only cleared when the jump fires, so
		// a press in the air waits until landing.
		if(grounded && !powerused)
		{
			if(isjumping || Input.GetKeyDown(KeyCode.Space))
			{
				isjumping = false;
				
				anim.SetBool("ground",false);
				
				rigidbody2D.AddForce(new Vector2(10,jumpForce));
				
				audio.PlayOneShot(jumpsound, 1f);
			}
		}
		
		// The attack flag is always cleared; grounded attacks pick a style from 0 to 3, because
		// Range(0,4) excludes 4.
		if(isattacking || Input.GetKeyDown(KeyCode.LeftControl))
		{
			isattacking = false;
			if(grounded)
			{
				anim.SetTrigger("attack");
				anim.SetFloat("style",UnityEngine.Random.Range(0,4));
			}
			else
			{
				anim.SetTrigger("airAttack");
			}
			
			audio.PlayOneShot(batamiss, 1f);
			
			// A random attack voice plays on sorc only when no voice is running; waitFinishSound
			// holds isPlaying for the clip length.
			AudioClip ac = attackSounds[UnityEngine.Random.Range(0,attackSounds.Length)];
			
			if(!isPlaying)
			{
				sorc.clip = ac;
				sorc.Play();
				StartCoroutine("waitFinishSound",sorc.clip.length);
			}
		}
		
		if(istanking)
		{
			istanking = false;
			anim.SetTrigger("shoot");
			// The bullet spawns 8 units ahead and 0.5 above the player.
			Instantiate(this.bullet, new Vector3(transform.position.x+8f,transform.position.y+0.5f,transform.position.z), Quaternion.identity);
			
			audio.PlayOneShot(batamiss, 1f);
		}
		
		if(sps || Input.GetKeyDown(KeyCode.X))
		{
			sps = false;
			if(!isdead)
			{
				StartCoroutine(waitsuperspeed());
			}
		}
		//TASTE PENTRU POWER UP-URI
		if(Input.GetKeyDown(KeyCode.U))
		{
			shielded = true;
		}
		if(Input.GetKeyDown(KeyCode.B))
		{
			istanking = true;
		}
		if(Input.GetKeyDown(KeyCode.M))
		{
			StartCoroutine("waitmagnet");
		}
		
		//VERIFICARE SUPER ATACK
		if(kaboom)
		{
			kaboom = false;
			HUDScript.Instance.IncreaseDino();
			
			
			audio.PlayOneShot(batahit, 1f);
			
			p = UnityEngine.Random.Range(0,5);
			// The hit effect appears 5 units ahead of the player and is destroyed after 1 s.
			GameObject dispar = (GameObject) Instantiate(cartoonhit[p],new Vector3(fred.transform.position.x + 5f, fred.transform.position.y,fred.transform.position.z),Quaternion.identity);
			Destroy (dispar,1);
		
			// Each attackCollider type flag adds to its own counter and is then cleared so it
			// counts once.
			if(attackCollider.e1)
			{
				attackCollider.e1 = false;
				HUDScript.Instance.IncreaseDino1();
			}
			
			if(attackCollider.e2)
			{
				attackCollider.e2 = false;
				HUDScript.Instance.IncreaseDino2();
			}
			
			if(attackCollider.e3)
			{
				attackCollider.e3 = false;
				HUDScript.Instance.IncreaseDino3();
			}
			
			if(attackCollider.e4)
			{
				attackCollider.e4 = false;
				HUDScript.Instance.IncreaseDino4();
			}
		}
	}

	
	void AcceleratePerSec ()
	{
		// Starts after 35 s and repeats every 35 s; Invoke timing uses scaled time, so a paused
		// game does not accelerate.
		InvokeRepeating ("Accelerate", 35, 35);
	}

	void Accelerate ()
	{


		if (currentSpeed < maxSpeed)
		{
			currentSpeed += acceleration;
		}
		Debug.Log (currentSpeed);
	}
	
	void SlowDown ()
	{

		// Lowers speed by one step while positive, so 0.5 becomes -0.5.
		if (currentSpeed > 0)
		{
			currentSpeed -= acceleration;
		}
	}

    
    /// <summary>
    /// Started by name so it can take the clip length; WaitForSeconds uses scaled time, so
    /// isPlaying stays true while the game is paused.
    /// </summary>
    IEnumerator waitFinishSound(float ammount)
    {
        isPlaying = true;
        yield return new WaitForSeconds(ammount);
        isPlaying = false;
	}

    private bool isPlaying = false;
    /// <summary>
    /// Plays a random enemy hit clip under the same isPlaying guard as attack voices.
    /// </summary>
    public void playEnemyHitSound() 
    {
		AudioClip ac = enemyHitSounds[UnityEngine.Random.Range(0,enemyHitSounds.Length)];
		if(!isPlaying)
		{
			sorc.clip = ac;
			sorc.Play();
			StartCoroutine("waitFinishSound",sorc.clip.length);
		}
	}
    
	
	//FONTE POWER UP
	void OnTriggerEnter2D(Collider2D other)
	{
		//DINOZORI
		//1. inamic chill
		//2. stegosaur
		//3. triceratops
		//4. terasaur
		if(other.tag == "Enemy1" || other.tag == "Enemy2" || other.tag == "Enemy3" || other.tag == "Enemy4")
		{
			// Any of the four enemy tags adds to the total. During super speed each tag adds to
			// its own counter; a shield adds per-type counts only for Enemy1 and Enemy3. Without
			// either, the player dies.
			HUDScript.Instance.IncreaseDino();
			
			AudioClip ac = enemyHitSounds[UnityEngine.Random.Range(0,enemyHitSounds.Length)];
			if(!isPlaying)
			{
				sorc.clip = ac;
				sorc.Play();
				StartCoroutine("waitFinishSound",sorc.clip.length);
			}
			if(powerused)
			{
				p = UnityEngine.Random.Range(0,5);
				GameObject dispar = (GameObject) Instantiate(cartoonhit[p],fred.transform.position,Quaternion.identity);
				Destroy (dispar,1);
				if(other.tag == "Enemy1")
				{
					HUDScript.Instance.IncreaseDino1();
				}
				if(other.tag == "Enemy2")
				{
					HUDScript.Instance.IncreaseDino2();
				}
				if(other.tag == "Enemy3")
				{
					HUDScript.Instance.IncreaseDino3();
				}
				if(other.tag == "Enemy4")
				{
					HUDScript.Instance.IncreaseDino4();
				}
				
			}
			else if(shielded)
			{
				audio.PlayOneShot(batahit, 1f);
				p = UnityEngine.Random.Range(0,5);
				GameObject dispar = (GameObject) Instantiate(cartoonhit[p],fred.transform.position,Quaternion.identity);
				Destroy (dispar,1);
				if(other.tag == "Enemy1")
				{
					HUDScript.Instance.IncreaseDino1();
				}
				
				if(other.tag == "Enemy3")
				{
					HUDScript.Instance.IncreaseDino3();
				}
			}
			else
			{
				// These named prefabs use a PolygonCollider2D and the rest a BoxCollider2D;
				// disabling it stops the same enemy from triggering again.
				if(other.name == "inamic 2_0(Clone)" || other.name == "stegosaur(Clone)" || other.name == "triceratops(Clone)" || other.name == "triceratops" || other.name == "inamic 2_0 dark(Clone)" || other.name == "inamic 2_0_jungle(Clone)" || other.name == "inamic 2_0_acvariu(Clone)")
				{
					other.GetComponent<PolygonCollider2D>().enabled = false;
				}
				else
				{
					other.GetComponent<BoxCollider2D>().enabled = false;
				}
				// isdead makes FixedUpdate stop forward motion and play the die animation;
				// waitdeath then shows the revive or end screen.
				isdead = true;
				Debug.Log("m-a omorat" + other.name);
				StartCoroutine(waitdeath());
			}
		}
		
		// Platform enemies lose physics and colliders in both cases; only an unprotected player
		// dies.
		if(other.tag == "EnemiPlatform")
		{
			if(shielded || powerused)
			{
				other.rigidbody2D.isKinematic = true;
				other.GetComponent<BoxCollider2D>().enabled = false;
				other.GetComponent<CircleCollider2D>().enabled = false;
				other.GetComponent<Animator>().SetTrigger("dinodead");
				
			}
			else
			{
				other.rigidbody2D.isKinematic = true;
				other.GetComponent<BoxCollider2D>().enabled = false;
				other.GetComponent<CircleCollider2D>().enabled = false;
				isdead = true;
				Debug.Log("m-a omorat" + other.name);
				StartCoroutine(waitdeath());
			}
		}
		
		if(other.tag == "Piatra")
		{
			// Only super speed awards counts for a rock. While protected, an object named rocket
			// is destroyed and other rocks play their death animation.
			if(powerused)
			{
				audio.PlayOneShot(batahit, 1f);
				
				p = UnityEngine.Random.Range(0,5);
				GameObject dispar = (GameObject) Instantiate(cartoonhit[p],fred.transform.position,Quaternion.identity);
				Destroy (dispar,1);
				
				HUDScript.Instance.IncreaseDino();
				HUDScript.Instance.IncreaseDino2();
				
				if(other.name == "rocket")
				{
					Destroy(other.gameObject);
				}
				else
				{	
					other.GetComponent<CircleCollider2D>().enabled = false;
					other.GetComponent<Animator>().SetTrigger("dinodead");
				}
				
			}
			else if(shielded)
			{
				if(other.name == "rocket")
				{
					Destroy(other.gameObject);
				}
				else
				{	
					other.GetComponent<CircleCollider2D>().enabled = false;
				other.GetComponent<Animator>().SetTrigger("dinodead");
				}
				
			}
			else
			{
				if(other.name == "rocket")
				{
					other.GetComponent<BoxCollider2D>().enabled = false;
				}
				else
				{	
					other.GetComponent<CircleCollider2D>().enabled = false;
				}
				isdead = true;
				Debug.Log("m-a omorat" + other.name);
				StartCoroutine(waitdeath());
			}
		}
		
		//MONEDE
		if(other.tag == "monedaMica")
		{
			// Small food picks its sound by color in the name. The object is hidden and its
			// collider disabled rather than destroyed, so its child particle systems can still
			// play.
			if(other.name.Contains("gri"))
				audio.PlayOneShot(eat[1], 0.5f);
			
			if(other.name.Contains("portocalie"))
				audio.PlayOneShot(eat[2], 0.5f);
			
			if(other.name.Contains("albastra"))
				audio.PlayOneShot(eat[3], 0.5f);
			
			other.renderer.enabled = false;
			other.collider2D.enabled = false;
			other.transform.FindChild("+5").gameObject.GetComponent<ParticleSystem>().Play();
			other.transform.FindChild("explozie").gameObject.GetComponent<ParticleSystem>().Play();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseFructe();
			
			
		}
		
		if(other.tag == "MonedaMedie")
		{
			// Medium food counts as two Mancare plus one Carne; large food below counts as five
			// Mancare.
			audio.PlayOneShot(eat[0], 0.5f);
			
			other.renderer.enabled = false;
			other.collider2D.enabled = false;
			other.transform.FindChild("+10").gameObject.GetComponent<ParticleSystem>().Play();
			other.transform.FindChild("explozie").gameObject.GetComponent<ParticleSystem>().Play();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseCarne();
			
		}
		
		if(other.tag == "monedaMare")
		{
			audio.PlayOneShot(eat[4], 0.5f);
			
			other.renderer.enabled = false;
			other.collider2D.enabled = false;
			other.transform.FindChild("explozie").gameObject.GetComponent<ParticleSystem>().Play();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseMancare();
			HUDScript.Instance.IncreaseMancare();
		}
		
		//POWERUPS
		if(other.name == "Magnet(Clone)")
		{
			// Stopping and restarting the named coroutine resets the magnet duration to mg
			// seconds.
			StopCoroutine("waitmagnet");
			audio.PlayOneShot(yuhuu, 1f);
			
			HUDScript.Instance.IncreasePU();
			HUDScript.Instance.PickedPowerUp(other.name);
			Destroy(other.gameObject);
			StartCoroutine("waitmagnet");
		}
		if(other.name == "Shield(Clone)")
		{
			StopCoroutine("ihaveshield");
			audio.PlayOneShot(yuhuu, 1f);
			
			HUDScript.Instance.IncreasePU();
			HUDScript.Instance.PickedPowerUp(other.name);
			Destroy(other.gameObject);
			// Only the flag is set here; FixedUpdate then starts the shield.
			shielded = true;
		}
		if(other.name == "multiplier(Clone)")
		{
			// Restarting resets the 10 s multiplier window.
			StopCoroutine("waitmultiplier");
			audio.PlayOneShot(yuhuu, 1f);
			
			HUDScript.Instance.IncreasePU();
			HUDScript.Instance.PickedPowerUp(other.name);
			Destroy(other.gameObject);
			StartCoroutine("waitmultiplier");
		}
		// A vartej ends any shield display and starts super speed; hasPlayed blocks repeats until
		// the boost finishes.
		if(other.name == "vartej" && hasPlayed == false)
		{
			hasPlayed = true;
			audio.PlayOneShot(yuhuhu, 1f);
			other.renderer.enabled = false;
			other.transform.FindChild("powerparticle").gameObject.GetComponent<ParticleSystem>().Stop();
			
			anim.SetBool("shield", false);
			shielded = false;

			StartCoroutine(waitsuperspeed());
		}
		if(other.name == "Ou(Clone)")
		{
			audio.PlayOneShot(yuhuu, 1f);
			HUDScript.Instance.IncreasePU();
			HUDScript.Instance.PickedPowerUp(other.name);
			other.renderer.enabled = false;
			other.collider2D.enabled = false;
			other.transform.FindChild("explozie").gameObject.GetComponent<ParticleSystem>().Play();
			// The egg adds eg food, which is 10 at upgrade level 0.
			for(int x=0;x < eg;x++)
				HUDScript.Instance.IncreaseMancare();
		}
		
		//Viata
		if(other.name == "Viata")
		{
			HUDScript.Instance.IncreasePU();
			Destroy(other.gameObject);
			// The revive count rises only below a cap of 3 plus the two Oil bonuses; with no
			// bonuses, a fourth Viata adds nothing.
			if(SaveManager.GetRevive() < 3 + PlayerPrefs.GetInt("Oil1",0) + PlayerPrefs.GetInt("Oil2",0))
			{
				SaveManager.ModifyReviveBy(1);
			}
		}
		
		if(other.tag == "Finish")
		{
			other.GetComponent<BoxCollider2D>().enabled = false;
			// The collider is disabled first, so the end screen is shown once.
			HUDScript.Instance.ShowEndLevel();
		}
	}
	
	/// <summary>
	/// Sets super speed for 3 scaled seconds, then spends about one more second clearing obstacles
	/// before handing control back to FixedUpdate.
	/// </summary>
	IEnumerator waitsuperspeed()
	{
		powerused = true;
		anim.SetBool("sSpeed", true);
		rigidbody2D.velocity = new Vector2(superspeed, rigidbody2D.velocity.y);
		inSuperSpeed = true;
		yield return new WaitForSeconds(3);
			
		float timer = 1f;
		while(timer > 0)
		{
			foreach (SpriteRenderer rend in rendere)
			{
			}
			
			float distance = 35f;
			
			GameObject[] inamici = GameObject.FindGameObjectsWithTag("Enemy1");
			
			foreach(GameObject inamic in inamici)
			{
				// An object is removed if it lies less than 50 units ahead (or anywhere behind)
				// yet more than 35 away. One 40 units ahead is removed; one 20 or 60 ahead stays.
				if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
					Destroy(inamic);
			}
			
			GameObject[] inamici1 = GameObject.FindGameObjectsWithTag("EnemiPlatform");
			
			foreach(GameObject inamic in inamici1)
			{
				if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
					Destroy(inamic);
			}
			
			
			GameObject[] inamici2 = GameObject.FindGameObjectsWithTag("Piatra");
			
			foreach(GameObject inamic in inamici2)
			{
				if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
					Destroy(inamic);
			}
			GameObject[] inamici3 = GameObject.FindGameObjectsWithTag("Enemy3");
			
			foreach(GameObject inamic in inamici3)
			{
				if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
					Destroy(inamic);
			}
			
			timer -= Time.deltaTime;
			yield return null;
		}
		inSuperSpeed = false;
		powerused = false;
		anim.SetBool("sSpeed", false);

		hasPlayed = false;
		// Lets MapSpawnScript resume spawning, as ihaveshield does at its end.
		MapSpawnScript.potspawn = true;
	}
	
	IEnumerator waitmagnet()
	{
		// The magnet's collider is active for mg seconds of scaled time.
		magnet.GetComponent<CircleCollider2D>().enabled = true;
		yield return new WaitForSeconds(mg);
		magnet.GetComponent<CircleCollider2D>().enabled = false;
	}
	
	/// <summary>
	/// After the death sound it waits 2 scaled seconds, then offers a revive unless an ad was
	/// already seen, and freezes time either way.
	/// </summary>
	IEnumerator waitdeath()
	{
		
		audio.PlayOneShot(moaresound, 1f);
		
		anim.ResetTrigger("revive");
		HUDScript.EnableDisable(this.battack,false);
		yield return new WaitForSeconds(2f);
		if(!hudscreens.Instance.adSeen)
		{
			HUDScript.Instance.ShowReviveS();
		}
		else
		{
			HUDScript.Instance.HideReviveS();
			HUDScript.Instance.ShowEnd();
		}
		Time.timeScale = 0;
	}
	
	IEnumerator waitabit()
	{
		yield return new WaitForSeconds(1f);
	}
	
	/// <summary>
	/// The shield lasts sh-4 seconds, then about 2 more seconds of clearing obstacles with the same
	/// rule as super speed; with sh = 10 that is 6 s plus 2 s.
	/// </summary>
	IEnumerator ihaveshield()
	{
		if(bHasShield)
		{
			bHasTank = false;
			yield return new WaitForSeconds(sh-4);

			float timer = 2f;
			while(timer > 0)
			{
				foreach (SpriteRenderer rend in rendere)
				{
				}
				
				float distance = 35f;
				
				GameObject[] inamici = GameObject.FindGameObjectsWithTag("Enemy1");
				
				foreach(GameObject inamic in inamici)
				{
					if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
						Destroy(inamic);
				}
				
				GameObject[] inamici1 = GameObject.FindGameObjectsWithTag("EnemiPlatform");
				
				foreach(GameObject inamic in inamici1)
				{
					if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
						Destroy(inamic);
				}
				
				
				GameObject[] inamici2 = GameObject.FindGameObjectsWithTag("Piatra");
				
				foreach(GameObject inamic in inamici2)
				{
					if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
						Destroy(inamic);
				}
				GameObject[] inamici3 = GameObject.FindGameObjectsWithTag("Enemy3");
				
				foreach(GameObject inamic in inamici3)
				{
					if(inamic.transform.position.x - fred.transform.position.x < 50 && Vector3.Distance(inamic.transform.position, transform.position) > distance)
						Destroy(inamic);
				}
				
				timer -= Time.deltaTime;
				yield return null;
			}
			
			foreach (SpriteRenderer rend in rendere)
			{
				// Restores full opacity on every sprite.
				rend.color = new Color(rend.color.r, rend.color.g, rend.color.b, 1);
			}
			
			// The speed, jump and attack buttons come back, and the tank button goes away.
			currentSpeed = fInitialSpeed;
			anim.SetBool("shield",false);
			HUDScript.EnableDisable(this.bjump,true);
			HUDScript.EnableDisable(this.battack,true);
			HUDScript.EnableDisable(this.btanc,false);
			MapSpawnScript.potspawn = true;
			this.bHasShield = false;
			shielded = false;
			
		}
	}
	
	IEnumerator waitmultiplier()
	{
		multi = true;
		yield return new WaitForSeconds(10);
		multi = false;	
	}

	void DestroyCloseEnemies()
	{
		// The ray starts reviveEnemyDestructRange units behind the player on world x and runs that
		// distance along transform.right; with the default of 15 and no rotation it covers the 15
		// units behind.
		RaycastHit2D[] hits = Physics2D.RaycastAll(transform.position-Vector3.right*reviveEnemyDestructRange, transform.right*reviveEnemyDestructRange, reviveEnemyDestructRange);
		foreach(RaycastHit2D h in hits)
		{
			foreach(string enemyTag in enemiesToDestructTags)
			{
				// A collider matching any listed tag is destroyed; a match on a second tag calls
				// Destroy again on the same object.
				if(h.collider.CompareTag(enemyTag))
				{
					Destroy(h.collider.gameObject);
				}
			}
		}
	}

	
	/// <summary>
	/// Runs only when no revive is in progress. It clears nearby enemies, restarts the animation
	/// and destroys every active object whose tag begins with Enemy, which excludes EnemiPlatform.
	/// Speed is then reset to 10.
	/// </summary>
	public IEnumerator revive()
	{
		if(!inRevive)
		{

			DestroyCloseEnemies();
			inRevive = true;
			isdead = false;
			anim.ResetTrigger("die");
			anim.SetTrigger("revive");

			GameObject[] allObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];

			for(int i = 0; i < allObjects.Length; i++)
			{
				if(allObjects[i].tag.IndexOf("Enemy") == 0)
				{
					Destroy(allObjects[i]);
				}
			}

			StartCoroutine(getReady());
			HUDScript.Instance.HideReviveS();
			currentSpeed = 10;
			rigidbody2D.velocity = new Vector2(currentSpeed, rigidbody2D.velocity.y);
			// Real-time waits are needed because waitdeath left timeScale at 0; inRevive stays
			// true for 2 real seconds.
			yield return StartCoroutine(WaitForRealSeconds(2.0f));
			inRevive = false;
		}
		yield return 0;
	}

	/// <summary>
	/// Counts 3, 2, 1, GO at half a real second each, then clears the text and unpauses the game.
	/// </summary>
	IEnumerator getReady()
	{
		countdown.text = "3";
		yield return StartCoroutine(WaitForRealSeconds(0.5f));
		countdown.text = "2";
		yield return StartCoroutine(WaitForRealSeconds(0.5f));
		countdown.text = "1";
		yield return StartCoroutine(WaitForRealSeconds(0.5f));
		countdown.text = "GO";
		yield return StartCoroutine(WaitForRealSeconds(0.5f));
		countdown.text = string.Empty;
		Time.timeScale = 1;
	}

	IEnumerator WaitForRealSeconds(float waitTime)
	{
		// realtimeSinceStartup ignores timeScale, so this wait still ends while the game is
		// paused.
		float endTime = Time.realtimeSinceStartup + waitTime;
		while(Time.realtimeSinceStartup < endTime)
		{
			yield return null;
		}
	}
}
