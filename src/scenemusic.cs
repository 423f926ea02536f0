/*
 * Keeps one persistent scene music object, destroying any MenuMusic object whenever a copy wakes.
 * Volume is set once at start from the saved music setting.
 */
using UnityEngine;

public class scenemusic : MonoBehaviour {

	private static scenemusic instance = null;
	public static scenemusic Instance {
		get {
			return instance;
		}
	}
	void Awake ()
	{
		GameObject musica = GameObject.Find ("MenuMusic");
		
		if (musica) {
			Destroy (musica);
				}
		// Duplicates return before DontDestroyOnLoad, so only the first copy persists.
		if (instance != null && instance != this) {
						Destroy (this.gameObject);
						return;
		} else {
						instance = this;
				}
				DontDestroyOnLoad (this.gameObject);
		}

	void Start () {
		if (SaveManager.GetMusic () == 1) {
						GetComponent<AudioSource> ().volume = 1;
				} else {
						GetComponent<AudioSource> ().volume = 0;
		}
	}
}
