using UnityEngine;

/// <summary>
/// The level select's swipe. While enabled, a horizontal drag past minSwipeDistance pixels moves
/// currentValue one level on (drag left) or back (drag right), kept between 0 and maxValue; a
/// press and release without such a drag selects the current level.
/// </summary>
public class SwipeControl : MonoBehaviour
{
	public static int currentValue;

	public static bool selected;

	public bool controlEnabled = true;

	public int maxValue;

	public float minSwipeDistance = 50f;

	private float pressX;

	public virtual void Start()
	{
		// Static, so each visit of the level select starts from the first level.
		currentValue = 0;
		selected = false;
	}

	public virtual void Update()
	{
		if (!controlEnabled)
		{
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			pressX = Input.mousePosition.x;
		}
		else if (Input.GetMouseButtonUp(0))
		{
			float drag = Input.mousePosition.x - pressX;
			if (drag < -minSwipeDistance)
			{
				currentValue = Mathf.Clamp(currentValue + 1, 0, maxValue);
			}
			else if (drag > minSwipeDistance)
			{
				currentValue = Mathf.Clamp(currentValue - 1, 0, maxValue);
			}
			else
			{
				selected = true;
			}
		}
	}
}
