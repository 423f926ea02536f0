/*
 * Spawns one random background prefab here when the scene starts, taking it from whichever of the
 * four arrays matches the loaded scene's name. Any other scene spawns nothing.
 */
using UnityEngine;

public class SpawnBackgroundScript : MonoBehaviour {
	
	public GameObject[] obj;
	public GameObject[] obj_dark;
	public GameObject[] obj_acvariu;
	public GameObject[] obj_jungle;
	
	void Start () {
		if (Application.loadedLevelName.Equals("stage1")) 
		{
			// Random.Range with ints leaves out the upper bound, so every index can come out. The
			// array must hold at least one prefab.
			GameObject clone = (GameObject)Instantiate(obj[Random.Range(0,obj.Length)], transform.position, transform.rotation);
			// The clone is placed under this spawner's parent, as a sibling of the spawner, not as
			// its child.
			clone.transform.parent = transform.parent;
		}
		if (Application.loadedLevelName.Equals("stagedark"))
		{
			GameObject clone = (GameObject)Instantiate(obj_dark[Random.Range(0,obj_dark.Length)], transform.position, transform.rotation);
			clone.transform.parent = transform.parent;
		}
		if (Application.loadedLevelName.Equals("stageunderwater"))
		{
			GameObject clone = (GameObject)Instantiate(obj_acvariu[Random.Range(0,obj_acvariu.Length)], transform.position, transform.rotation);
			clone.transform.parent = transform.parent;
		}
		if (Application.loadedLevelName.Equals("stageforest"))
		{
			GameObject clone = (GameObject)Instantiate(obj_jungle[Random.Range(0,obj_jungle.Length)], transform.position, transform.rotation);
			clone.transform.parent = transform.parent;
		}
	}
}
