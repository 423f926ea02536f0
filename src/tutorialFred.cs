/*
 * Drives the tutorial through trigger contacts. Each trigger named tut1 to tut11 is destroyed and
 * shows the matching TUT panel while time nearly stops. Other named triggers move the player or
 * enemies back to fixed positions. tutorialFood pickups are hidden and play their particles.
 */
using UnityEngine;

public class tutorialFred : MonoBehaviour {
	/// <summary>
	/// TUT needs at least eleven entries, buttons and enemies at least three and two, and bataOn at
	/// least two.
	/// </summary>
	public GameObject[] TUT;
	public GameObject[] buttons;
	public GameObject[] enemies;
	public GameObject bataTutorial;
	public GameObject HUD;
	public GameObject Rex;
	public Texture[] bataOn;
	public Texture P;
	// Use this for initialization
	void Start () {

		// Start shows the first bataOn texture, and tut3 swaps in the second.
		bataTutorial.renderer.material.mainTexture = bataOn [0];
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only an exact zero is restored to 1, so the 0.0001 set by tutorial steps is left in
		// place.
		if (Time.timeScale == 0) {
						Time.timeScale =1;
				}
	}
	void OnTriggerEnter2D(Collider2D other){
			if (other.name =="tut1") {
						Destroy(other.gameObject);
			    		// 0.0001 keeps time barely moving rather than stopped, and Update does not
			    		// reset this value.
			    		Time.timeScale=0.0001f;
						TUT[0].SetActive(true);
				}
			if (other.name =="tut2") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			TUT[1].SetActive(true);
		}
		if (other.name =="tut3") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			TUT[2].SetActive(true);
			// From tut3 onward most steps also hide buttons 1 and 2 while their panel shows.
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			bataTutorial.renderer.material.mainTexture = bataOn [1];
		}
		if (other.name =="tut4") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			TUT[3].SetActive(true);
		}
		if (other.name =="tut5") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			TUT[4].SetActive(true);
		}
		if (other.name =="tut6") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			TUT[5].SetActive(true);
		}
		if (other.name =="tut7") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			// tut7 additionally sets button 0's texture to P and turns the HUD on.
			buttons[0].GetComponent<GUITexture>().texture=P;
			TUT[6].SetActive(true);
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			HUD.SetActive(true);
		}
		if (other.name =="tut8") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			TUT[7].SetActive(true);
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			// tut8 additionally activates Rex.
			Rex.SetActive(true);
		}
		if (other.name =="tut9") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			TUT[8].SetActive(true);
		}
		if (other.name =="tut10") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			TUT[9].SetActive(true);
		}
		if (other.name =="tut11") {
			Destroy(other.gameObject);
			Time.timeScale=0.0001f;
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			TUT[10].SetActive(true);
		}
			// Touching DestroyerDown returns the player to (6, 8).
			if (other.name =="DestroyerDown"){
			transform.position=new Vector3(6,8,transform.position.z);
			}

		// Touching triceratops moves the player back to X 156 and the first enemy to (187, 9.7).
		if (other.name =="triceratops"){
			transform.position=new Vector3(156,8,transform.position.z);
			enemies[0].transform.position=new Vector3(187,9.7f,transform.position.z);
		}

		// Touching bolovan moves the second enemy to X 210 and the player to X 180.
		if (other.name =="bolovan"){
			enemies[1].transform.position=new Vector3(210,8,transform.position.z);

			transform.position=new Vector3(180,8,transform.position.z);
		}		
		// Matched by tag rather than name. Renderer and collider are disabled instead of
		// destroying the object, so its first two children can still play their particle systems.
		if (other.tag == "tutorialFood") {
			other.renderer.enabled = false;
						other.collider2D.enabled = false;
			other.transform.GetChild(0).gameObject.
			                 GetComponent<ParticleSystem>().Play();
			other.transform.GetChild(1).gameObject.
			                   GetComponent<ParticleSystem>().Play();
				}
	
		}
}
