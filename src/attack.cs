/*
 * Turns new touches on this object's GUI texture into attack or tank requests by setting
 * Fredcontroler flags; the object's name picks which flag.
 */
using UnityEngine;

public class attack : MonoBehaviour {

	void Update()
	{
		if (Input.touches.Length <= 0) 
		{
		}
		else 
		{
			if (name.Equals ("battack")) 
			{
					for (var i = 0; i < Input.touchCount; i++)
					{
						if (guiTexture.HitTest (Input.GetTouch(i).position)){
							// Only a touch that begins this frame counts, so a held finger does
							// not set the flag again each frame.
							if (Input.GetTouch(i).phase == TouchPhase.Began)
							{
								Fredcontroler.isattacking = true;
							}
						}
					}
			}
			if (name.Equals ("btanc")) 
			{
				for (var i = 0; i < Input.touchCount; i++)
				{ 
					if (guiTexture.HitTest ( Input.GetTouch(i).position)){
						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							Fredcontroler.istanking = true;
						}
					}
				}
			}
		}
		
	}
}
