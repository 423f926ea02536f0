/*
 * Toggles pause through the HUD when Escape is pressed, or when a touch begins over this GUI
 * texture on bpause. The same touch on bclose loads main_level.
 */
using UnityEngine;

public class pause : MonoBehaviour {



	void Update () {
		if (Input.touches.Length <= 0) {
						//No Input.
				} else { //Loop through all Touches.
				for (int i = 0; i < Input.touchCount; i++) {
					
					if (guiTexture.HitTest (Input.GetTouch(i).position)){
						
						if (Input.GetTouch(i).phase == TouchPhase.Began){ 
							//start tapping registration
							if (this.name =="bpause"){
								
								pauseresume();
								
							}
							else if (this.name =="bclose"){
								
								close();
							}
						}
					}
		}
	}
		if (Input.GetKeyDown ("escape")){
						pauseresume ();
		}
}
	void pauseresume(){
	// Zero timeScale counts as paused, so any nonzero scale pauses and zero resumes.
	if (Time.timeScale !=0) {
						HUDScript.Instance.Pause();
				} else {
						HUDScript.Instance.Resume();
		}}
	void close(){
		Application.LoadLevel ("main_level");
	}
	}
