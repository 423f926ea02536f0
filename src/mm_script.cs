/*
 * Drives the menu scenes. Each frame it reads one mouse press and release, raycasts from the main
 * camera to find the collider pressed, and acts on release according to that object's name. Screen
 * movement is held in four boolean flags, which Update reads every frame to ease the camera or the
 * shop panel toward fixed positions. Coroutines flip those flags after a 1.5 second cog animation.
 * Purchase methods spend the collected currency read through SaveManager and record levels there
 * or ownership in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class mm_script : MonoBehaviour {

	/// <summary>
	/// Camera targets for the two menu screens; Update lerps the camera toward whichever of
	/// first_menu or second_menu is set.
	/// </summary>
	private Vector3 first_menu_position=new Vector3(-10,0,-30);
	private Vector3 second_menu_position=new Vector3(10,0,-30);
	/// <summary>
	/// Targets for the shop panel, child 2 of elements[1], when dropped into view or lifted above
	/// it.
	/// </summary>
	private Vector3 drop_menu_position = new Vector3(10,0.7f,-2);
	private Vector3 lift_menu_position = new Vector3(10,12,-2);
	/// <summary>
	/// Indexed by position: elements[0] holds the cog animator as its first child, elements[1] is
	/// the shop whose children 2, 3, 4 and 6 are moved or toggled, and elements[2] to elements[4]
	/// are panels switched on by options or highscore and off by back.
	/// </summary>
	public GameObject[] elements;
	/// <summary>
	/// The first four entries have their colliders disabled while a shop category opens and
	/// re-enabled on back, so at least four are needed.
	/// </summary>
	public GameObject[] shopButtons;
	public GameObject[] soundControl;
	/// <summary>
	/// Entries 4 to 11 are one-time purchase prices; entries 12 to 15 are base prices for levelled
	/// upgrades.
	/// </summary>
	public int[] shopPrices;
	/// <summary>
	/// bife[0] is shown when a sound setting is 1, bife[1] when it is anything else.
	/// </summary>
	public Sprite[] bife;
	/// <summary>
	/// Entries 0 to 3 are filled once in Start, entry 4 every frame, and only in the main_menu
	/// scene.
	/// </summary>
	public TextMesh[] scoreTotals;
	public bool soundToggle;
	/// <summary>
	/// Each pair is switched together: back sets first_menu and clears second_menu, rotateCogs does
	/// the reverse, and lift_menu and drop_menu are swapped the same way by back and rotateCogs1.
	/// </summary>
	public bool first_menu=false,second_menu=false,drop_menu=false,lift_menu=false;

	/// <summary>
	/// -5 in two's complement has every bit set except bit 2, so raycasts hit all layers but layer
	/// 2, Unity's Ignore Raycast layer.
	/// </summary>
	public LayerMask mask = -5;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Transform hit at press time, kept until release so ButtonUp acts on the object pressed; null
	/// when the press hit nothing.
	/// </summary>
	private Transform button;
	
	/// <summary>
	/// Only in main_menu are the four totals filled, so scoreTotals needs at least four entries
	/// there.
	/// </summary>
	void Start () {
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Universal_SmartBanner,AdmobAd.AdLayout.Bottom_Centered);
		AdmobAd.Instance().ShowBannerAd();
		if (Application.loadedLevelName == "main_menu") {
			scoreTotals [0].text = PlayerPrefs.GetInt ("MancareTotala", 0).ToString ();
			scoreTotals [1].text = SaveManager.GetDistantaTotala ().ToString ();
			scoreTotals [2].text = SaveManager.GetDinoskilled ().ToString ();
			scoreTotals [3].text = SaveManager.GetLocked ().ToString ();
		}
		Handheld.StopActivityIndicator ();
	}

	void Update()
	{
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Universal_SmartBanner,AdmobAd.AdLayout.Bottom_Centered);
		AdmobAd.Instance().ShowBannerAd();
		GetClicks ();
		Debug.Log (gameObject.name);
		// A saved GoShop value of 1 starts the cog animation once; it is reset to 0 first, so
		// later frames do not restart it.
		if (PlayerPrefs.GetInt ("GoShop", 0) == 1) {
			PlayerPrefs.SetInt ("GoShop", 0);
			StartCoroutine ("rotateCogs");
		}
		// Refreshed every frame, so a purchase shows the new balance at once.
		if (Application.loadedLevelName == "main_menu") {
			scoreTotals [4].text = SaveManager.GetMancareCuleasa().ToString ();
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.Quit ();
			}
		}

		// E wipes every saved preference and then rebuilds defaults through
		// SaveManager.CreateData.
		if (Input.GetKeyDown (KeyCode.E)) {
			PlayerPrefs.DeleteAll ();
			SaveManager.CreateData ();
		}

		// A factor of 0.1 moves a tenth of the remaining distance each frame, so the camera
		// approaches the target without reaching it exactly; from x=10 toward x=-10 it is at 8
		// after one frame and 6.2 after two.
		if (first_menu) {
			Camera.main.transform.position=Vector3.Lerp(Camera.main.transform.position,first_menu_position,0.1f);
		}
		if (second_menu) {
			Camera.main.transform.position=Vector3.Lerp(Camera.main.transform.position,second_menu_position,0.1f);
		}
		if (drop_menu) {
			elements [1].transform.GetChild (2).transform.position = Vector3.Lerp (elements [1].transform.GetChild (2).transform.position, drop_menu_position, 0.1f);
		}
		if (lift_menu) {
			elements [1].transform.GetChild (2).transform.position = Vector3.Lerp (elements [1].transform.GetChild (2).transform.position, lift_menu_position, 0.1f);
		}
		// Sprites change only in main_menu, while the AudioSource volume follows the sfx setting
		// in every scene.
		if (SaveManager.GetSfx() == 1) {
			if(Application.loadedLevelName=="main_menu")
				soundControl [0].GetComponent<SpriteRenderer> ().sprite = bife [0];
			GetComponent<AudioSource>().volume=1f;
		} else {
			if (Application.loadedLevelName == "main_menu")
				soundControl [0].GetComponent<SpriteRenderer> ().sprite = bife [1];
			GetComponent<AudioSource>().volume=0;
		}
		// The music setting changes only the sprite here.
		if (SaveManager.GetMusic() == 1) {
			if(Application.loadedLevelName=="main_menu")
				soundControl [1].GetComponent<SpriteRenderer> ().sprite = bife [0];
		} else {
			if(Application.loadedLevelName=="main_menu")
				soundControl [1].GetComponent<SpriteRenderer> ().sprite = bife [1];
		}
	}
	/// <summary>
	/// Plays the click sound on press for any collider hit, whether or not ButtonUp knows its name.
	/// </summary>
	private void ButtonDown(Transform button){
		GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Names not listed do nothing, and sign_in and show_lead have empty cases.
	/// </summary>
	private void ButtonUp(Transform button){
		switch (button.name) {
		case "android_market":
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Talsanor+Games&hl=en");
			break;
		case "facebook":
			Application.OpenURL("https://www.facebook.com/TalsanorGames");
			break;
		case "twitter":
			Application.OpenURL("https://twitter.com/TalsanorGames");
			break;
		case "google_play":
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Talsanor+Games&hl=en");
			break;
		case "sign_in":
			break;
		case "show_lead":
			break;
		// Snaps the shop panel to its lifted position and moves child 4 into view, then requests
		// and shows an interstitial ad; the cog coroutine later brings the camera to the second
		// menu.
		case "shop":
			StartCoroutine("rotateCogs");
			elements[1].transform.GetChild(2).transform.position=lift_menu_position;
			elements[1].transform.GetChild (4).transform.position = new Vector3 (5.5f, -1, 0);
			AdmobAd.Instance().LoadInterstitialAd();
			Debug.Log("incarca");
			AdmobAd.Instance().ShowInterstitialAd();
			Debug.Log("reclama");
			break;
		case "play":
			Application.LoadLevel("main_level");
			break;
		// Moves shop child 4 out of view at y=20 and shows elements[4] together with the options
		// panel elements[2].
		case "options":
			StartCoroutine("rotateCogs");
			elements[4].SetActive(true);
			elements[1].transform.GetChild (4).transform.position = new Vector3 (14.5f, 20, 0);
			elements[2].SetActive(true);
			AdmobAd.Instance().LoadInterstitialAd();
			Debug.Log("incarca");
			AdmobAd.Instance().ShowInterstitialAd();
			Debug.Log("reclama");
			break;
		case "highscore":
			StartCoroutine("rotateCogs");
			elements[4].SetActive(true);
		   	elements[1].transform.GetChild (4).transform.position = new Vector3 (14.5f, 20, 0);
			elements[3].SetActive(true);
			break;
		// Hides all three panels, then closes whichever screen is open. With drop_menu true a shop
		// category is showing, so the panel is lifted, both category children are hidden and the
		// shop buttons become clickable again; otherwise the camera heads back to the first menu.
		case "back":
			elements[2].SetActive(false);
			elements[3].SetActive(false);
			elements[4].SetActive(false);

			//shop menu
			if(drop_menu){
				drop_menu=false;
				lift_menu=true;
				elements[1].transform.GetChild(3).gameObject.SetActive(false);
				elements[1].transform.GetChild(6).gameObject.SetActive(false);
				for(int i=0;i<4;i++)
				{
					shopButtons[i].GetComponent<BoxCollider>().enabled=true;
				}
			}else{//options menu
				second_menu=false;
				first_menu=true;
			}
			break;
		case "back1":
			Application.LoadLevel("main_menu");
			break;
		// Shop buttons stay locked while the category is open; its content appears after a 2
		// second wait, and only if child 4's local y is below 0.8.
		case "upgrades":
			StartCoroutine("rotateCogs1");
			for(int i=0;i<4;i++)
			{
				shopButtons[i].GetComponent<BoxCollider>().enabled=false;
			}
			if(elements[1].transform.GetChild(4).transform.localPosition.y<0.8f)
			{
				StartCoroutine(SwipeShow(1));
			}
			break;
		// Same as upgrades, but SwipeShow reveals child 6.
		case "powerups":
			StartCoroutine("rotateCogs1");
			for(int i=0;i<4;i++)
			{
				shopButtons[i].GetComponent<BoxCollider>().enabled=false;
			}
			if(elements[1].transform.GetChild(4).transform.localPosition.y<0.8f)
			{
				StartCoroutine(SwipeShow(2));
			}
			break;
		// Flips between 1 and 0; Update applies the new value to the sprite and volume on the next
		// frame.
		case "sfx_control":
			if(SaveManager.GetSfx()==1)
				SaveManager.SetSfx(0);
			else
				SaveManager.SetSfx(1);
			break;
		case "music_control":
			if(SaveManager.GetMusic()==1)
				SaveManager.SetMusic(0);
			else
				SaveManager.SetMusic(1);
			break;
		case "tutorial":
			Application.LoadLevel("tutorial");
			break;
		}
	}
	/// <summary>
	/// The press raycasts through the main camera with mask to pick the target, and the release
	/// passes it to ButtonUp. A press that hits nothing clears button, so its release is ignored.
	/// </summary>
	private void GetClicks()
	{
		if (Input.GetMouseButtonDown(0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit, Mathf.Infinity, mask)) {
				button = hit.transform;
				ButtonDown (button);
			} else {
				button = null;
			}
		} else if (Input.GetMouseButtonUp(0)) {
			if(button==null)
				return;
			ButtonUp (button);
		}
	}

	/// <summary>
	/// Runs the cog animator for 1.5 seconds, then flips the flags so Update slides the camera to
	/// the second menu.
	/// </summary>
	private IEnumerator rotateCogs()
	{
		elements[0].transform.GetChild(0).GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(1.5f);
		elements[0].transform.GetChild(0).GetComponent<Animator>().enabled=false;
		first_menu=false;
		second_menu=true;
	}
	/// <summary>
	/// Shop child 0 loses its collider for the 1.5 second animation of child 4 and its child 3, so
	/// raycasts miss it meanwhile; afterwards drop_menu is set so Update lowers the shop panel.
	/// </summary>
	private IEnumerator rotateCogs1()
	{
		elements[1].transform.GetChild (0).GetComponent<BoxCollider> ().enabled = false;
		Transform se = elements[1].transform.GetChild (4);
		se.GetComponent<Animator>().enabled=true;
		se.transform.GetChild (3).GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds (1.5f);
		se.GetComponent<Animator>().enabled=false;
		se.transform.GetChild (3).GetComponent<Animator>().enabled=false;
		lift_menu = false;
		drop_menu=true;
		elements[1].transform.GetChild(0).GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// nr 1 shows shop child 3 and nr 2 shows child 6; other values show nothing.
	/// </summary>
	private IEnumerator SwipeShow(int nr)
	{
		yield return new WaitForSeconds (2f);
		if (nr == 1)
			elements [1].transform.GetChild (3).gameObject.SetActive (true);
		if (nr == 2)
			elements [1].transform.GetChild (6).gameObject.SetActive (true);
	}
	#region buy stuff
	/// <summary>
	/// The next level costs (current level + 1) times the base price, capped at level 5. With
	/// shopPrices[12]=100 at level 2, a purchase needs and spends 300 and raises the level to 3;
	/// with too little currency or at level 5, nothing changes.
	/// </summary>
	public void BuyMagnet(){
		Debug.Log("apelat magnet");
		if (SaveManager.GetMancareCuleasa()>= (SaveManager.GetMagnet()+1)*shopPrices[12] && SaveManager.GetMagnet()<5) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-((SaveManager.GetMagnet()+1)*shopPrices[12]));
			SaveManager.ModifyMagnetBy(1);
		}
	}
	/// <summary>
	/// Same rule, using the shield duration level and shopPrices[14].
	/// </summary>
	public void BuyTanc(){
		Debug.Log("apelat tank");
		if (SaveManager.GetMancareCuleasa()>= (SaveManager.GetDurationShield()+1)*shopPrices[14] && SaveManager.GetDurationShield()<5) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-((SaveManager.GetDurationShield()+1)*shopPrices[14]));
			SaveManager.ModifyDurationShieldBy(1);
		}
	}
	/// <summary>
	/// Same rule, using the multiplier level and shopPrices[13].
	/// </summary>
	public void BuyMultiplier(){
		Debug.Log("apelat multiplier");
		if (SaveManager.GetMancareCuleasa()>=(SaveManager.GetMultiplier()+1)*shopPrices[13] && SaveManager.GetMultiplier()<5) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-((SaveManager.GetMultiplier()+1)*shopPrices[13]));
			SaveManager.ModifyMultiplierBy(1);
		}
	}
	/// <summary>
	/// Same rule with shopPrices[15]; the log joins the price and next level as text, not as a sum.
	/// </summary>
	public void BuyBigCog(){
		Debug.Log("apelat bigcog "+shopPrices[15]+(SaveManager.GetBigEgg()+1));
		if (SaveManager.GetMancareCuleasa()>= (SaveManager.GetBigEgg()+1)*shopPrices[15] && SaveManager.GetBigEgg()<5) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-((SaveManager.GetBigEgg()+1)*shopPrices[15]));
			SaveManager.ModifyBigEggBy(1);
		}
	}

	/// <summary>
	/// Succeeds only when the Motor1 key is 0 or absent and the currency covers shopPrices[4]; it
	/// then stores 1, so the item cannot be bought twice.
	/// </summary>
	public void BuyMotor1(){
		if (PlayerPrefs.GetInt ("Motor1", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[4]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[4]);
			PlayerPrefs.SetInt("Motor1",1);
		}
	}
	public void BuyMotor2(){
		if (PlayerPrefs.GetInt ("Motor2", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[5]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[5]);
			PlayerPrefs.SetInt("Motor2",1);
		}
	}
	public void BuyChip1(){
		if (PlayerPrefs.GetInt ("Chip1", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[6]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[6]);
			PlayerPrefs.SetInt("Chip1",1);
		}
	}
	public void BuyChip2(){
		if (PlayerPrefs.GetInt ("Chip2", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[7]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[7]);
			PlayerPrefs.SetInt("Chip2",1);
		}
	}
	public void BuyOil1(){
		if (PlayerPrefs.GetInt ("Oil1", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[8]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[8]);
			PlayerPrefs.SetInt("Oil1",1);
		}
	}
	public void BuyOil2(){
		if (PlayerPrefs.GetInt ("Oil2", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[9]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[9]);
			PlayerPrefs.SetInt("Oil2",1);
		}
	}
	public void BuyBattery1(){
		// Writes 0 when the key is absent; GetInt already defaults to 0, so the purchase check
		// gives the same result either way.
		if (!PlayerPrefs.HasKey ("Battery1"))
			PlayerPrefs.SetInt ("Battery1", 0);
		if (PlayerPrefs.GetInt ("Battery1", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[10]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[10]);
			PlayerPrefs.SetInt("Battery1",1);
		}
	}
	public void BuyBattery2(){
		if (!PlayerPrefs.HasKey ("Battery2"))
			PlayerPrefs.SetInt ("Battery2", 0);
		if (PlayerPrefs.GetInt ("Battery2", 0) == 0 && SaveManager.GetMancareCuleasa () >=shopPrices[11]) {
			SaveManager.SetMancareCuleasa(SaveManager.GetMancareCuleasa()-shopPrices[11]);
			PlayerPrefs.SetInt("Battery2",1);
		}
	}
	#endregion
}
