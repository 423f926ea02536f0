/*
 * Keeps one music object alive across scene loads, destroying any GameMusic object when it wakes.
 * Every frame it sets its AudioSource volume from the saved music setting.
 */
using UnityEngine;

public class nodestroy : MonoBehaviour {

		private static nodestroy instance = null;
		public static nodestroy Instance {
				get {
						return instance;
				}
		}
	void Awake ()
	{
		Time.timeScale = 1;
		GameObject musica = GameObject.Find ("GameMusic");
		
		if (musica) {
			Destroy (musica);
				}
				// A copy that arrives with a reloaded scene destroys itself, so the first instance
				// survives.
				if (instance != null && instance != this) {
						Destroy (this.gameObject);
						return;
		} else {
						instance = this;
				}
				DontDestroyOnLoad (this.gameObject);
		}
	
	void Update () {
		if (SaveManager.GetMusic () == 1) {
						GetComponent<AudioSource> ().volume = 1;
				} else {
						GetComponent<AudioSource> ().volume = 0;
		}
		
		
	}
}
