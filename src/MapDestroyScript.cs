/*
 * Destroys objects entering this 2D trigger after a delay, sets a static spawner flag for terrain
 * and power-ups, and removes a child's parent instead.
 */
using UnityEngine;

public class MapDestroyScript : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D other)
	{
			if(other.tag == "Terrain")
			{
				MapSpawnScript.potspawn = true;
				Destroy(other.gameObject, 6f);
			}
			else if(other.tag == "pwrUp")
			{
				// Power-ups wait ten seconds, not six.
				Destroy(other.gameObject, 10f);
				powerupspawner.pwrspawn = true;
			}

		else if(other.gameObject.transform.parent != null)
			Destroy(other.gameObject.transform.parent.gameObject, 6);

		else
			Destroy(other.gameObject, 6f);
	}
}
