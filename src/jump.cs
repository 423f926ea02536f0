/*
 * Sets Fredcontroler.isjumping when a touch begins on this object's GUI texture while
 * Fredcontroler.grounded is true, so taps in mid-air are ignored.
 */
using UnityEngine; 

public class jump : MonoBehaviour {

	void Update()
	{
		if (Input.touches.Length <= 0) 
		{
		}
		else 
		{
			for (var i = 0; i < Input.touchCount; i++)
			{
					if (guiTexture.HitTest (Input.GetTouch(i).position)){
						if (Input.GetTouch(i).phase == TouchPhase.Began && Fredcontroler.grounded)
						{
							Fredcontroler.isjumping=true;
						}
					}
			}
		}
	}
}
