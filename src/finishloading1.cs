using UnityEngine;
using System.Collections;

public class finishloading1 : MonoBehaviour {
	
	public GameObject anims;
	
	AsyncOperation async;
	
	// Use this for initialization
	void Start () {
		
		// Restores time in case the previous scene paused it, so the fades and waits can run.
		Time.timeScale = 1;
		Handheld.StartActivityIndicator();
		StartCoroutine(finishload());
		anims.SetActive(true);
	}
	
	IEnumerator finishload()
	{
		if (SaveManager.GetMusic () == 1) {
			// Fades the volume from 1 to 0 in 11 steps, 0.15 s apart, about 1.65 s in all.
			for (int i= 10; i>=0; i--){
				AudioListener.volume = i*0.1f;
				yield return new WaitForSeconds(0.15f);
			}
		}
		// The stage comes from the active animation object's name; an unmatched name loads nothing
		// and leaves the indicator spinning.
		switch(anims.name)
		{
		case "padure 1":
			{
				//se incarca asincron un level
				async =Application.LoadLevelAsync("stage1");
				yield return async;
				Handheld.StopActivityIndicator();
			}
			break;
		case "cave 1":
			{
				//se incarca asincron un level
				async =Application.LoadLevelAsync("stage_pestera");
				yield return async;
				Handheld.StopActivityIndicator();
			}
			break;
		case "lava 1":
			{
				//se incarca asincron un level
				async =Application.LoadLevelAsync("stage_lava");
				yield return async;
				Handheld.StopActivityIndicator();
			}
			break;
		case "desert 1":
			{
				//se incarca asincron un level
				async =Application.LoadLevelAsync("stage_desert");
				yield return async;
				Handheld.StopActivityIndicator();
			}
			break;
		case "jungle 1":
			{
				//se incarca asincron un level
				async =Application.LoadLevelAsync("stage_jungle");
				yield return async;
				Handheld.StopActivityIndicator();
			}
			break;
		}
	}
}
