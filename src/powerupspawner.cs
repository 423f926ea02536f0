/*
 * When another script sets the static pwrspawn flag, spawns the first prefab once and clears the
 * flag.
 */
using UnityEngine;

public class powerupspawner : MonoBehaviour {

	public GameObject[] obj;
	public float distpowerups;
	private int nrulti=0;
	public static bool pwrspawn=false;



	void Update () {
		if (pwrspawn==true) {
			// With distpowerups 50, successive spawns land at X 50, 100, 150 at this object's
			// height.
			Instantiate (obj [0], new Vector3 (distpowerups * (nrulti+1), transform.position.y, 0), Quaternion.identity);
			nrulti=nrulti+1;
			pwrspawn=false;
				}
	}
}
