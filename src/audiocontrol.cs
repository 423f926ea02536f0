/*
 * Draws a 150-pixel button with its top-left corner at screen centre. Each press flips the global
 * listener volume between 1 and 0.
 */
using UnityEngine; 

public class audiocontrol : MonoBehaviour
{
	bool soundToggle = true;

	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2, 150, 150), "Sound ON/OFF"))
		{
			soundToggle=!soundToggle;
			if(soundToggle){
				AudioListener.volume = 1;
			}else{
				AudioListener.volume = 0;
			}
		}
	}
}
