/*
 * On start, spawns one random prefab from obj here and places it under this spawner's parent.
 */
using UnityEngine;

public class SpawnPowerUpsScript : MonoBehaviour {
	
	public GameObject[] obj;
	// Use this for initialization
	void Start () {
		GameObject clone = (GameObject)Instantiate(obj[Random.Range(0,obj.Length)], transform.position, transform.rotation);
		clone.transform.parent = transform.parent;
	}
}
