using UnityEngine;

/// <summary>
/// Lays the run's terrain. Each raise of potspawn places one random piece at the next spot
/// along X; once spawncutscene is raised the next piece is the level's end, placed once.
/// </summary>
public class MapSpawnScript : MonoBehaviour {

	public static bool potspawn;
	public static bool spawncutscene;

	public GameObject[] obj;
	public GameObject cutscene;
	// Length of one piece: the gap between two spawn spots.
	public float pieceLength = 60f;
	private float nextX;
	private bool endPlaced = false;

	void Start () {
		// Static, so they would carry over from the last stage.
		potspawn = false;
		spawncutscene = false;
		nextX = transform.position.x;
	}

	void Update () {
		if (potspawn) {
			potspawn = false;
			if (endPlaced)
				return;
			GameObject piece = obj [Random.Range (0, obj.Length)];
			if (spawncutscene) {
				piece = cutscene;
				endPlaced = true;
			}
			Instantiate (piece, new Vector3 (nextX, transform.position.y, 0), Quaternion.identity);
			nextX = nextX + pieceLength;
		}
	}
}
