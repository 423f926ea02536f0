using UnityEngine;

/// <summary>
/// Click handler of the run's screens: go on the mission screen, the start boosts, revive and
/// decline on the revive screen, and restart, menu and shop on the end and end-level screens.
/// A press records the object hit and its release acts, as in mm_script.
/// </summary>
public class hudscreens : MonoBehaviour {

	public static hudscreens Instance;
	// Set once this run's single ad revive is used.
	public bool adSeen = false;
	public LayerMask mask = -1;
	private Ray ray;
	private RaycastHit hit;
	private Transform button;

	void Awake () {
		Instance = this;
	}

	void Update () {
		GetClicks ();
	}

	private void ButtonDown(Transform button){
		GetComponent<AudioSource>().Play();
	}
	private void ButtonUp(Transform button){
		HUDScript hud = HUDScript.Instance;
		if (button == hud.startPowerUps [1].transform)
			hud.ActivateSpeed ();
		if (button == hud.startPowerUps [2].transform)
			hud.ActivateShield ();
		if (button == hud.startPowerUps [3].transform)
			hud.ActivateMagnet ();
		switch (button.name) {
		case "go":
			hud.GO ();
			break;
		case "revive":
			// A stored revive is used first; without one, an ad pays for the run's one revive.
			if (SaveManager.GetRevive () > 0) {
				SaveManager.ModifyReviveBy (-1);
			} else {
				AdmobAd.Instance ().LoadInterstitialAd ();
				AdmobAd.Instance ().ShowInterstitialAd ();
				adSeen = true;
			}
			Fredcontroler.Instance.StartCoroutine (Fredcontroler.Instance.revive ());
			break;
		case "decline":
			hud.HideReviveS ();
			hud.ShowEnd ();
			break;
		case "restart":
			Application.LoadLevel (Application.loadedLevelName);
			break;
		case "menu":
			Application.LoadLevel ("main_menu");
			break;
		case "shop":
			// mm_script opens the shop on arrival.
			PlayerPrefs.SetInt ("GoShop", 1);
			Application.LoadLevel ("main_menu");
			break;
		}
	}
	private void GetClicks()
	{
		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit, Mathf.Infinity, mask)) {
				button = hit.transform;
				ButtonDown (button);
			} else {
				button = null;
			}
		} else if (Input.GetMouseButtonUp (0)) {
			// A tap while the end screen's tally counts shows the totals at once.
			if (HUDScript.Instance.startCounting)
				HUDScript.Instance.skipCounting = true;
			if (button == null)
				return;
			ButtonUp (button);
		}
	}
}
