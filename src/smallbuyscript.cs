/*
 * Holds a license key string and seven product identifier strings as private fields, alongside an
 * empty Start and an empty public unlockNextScene method.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class smallbuyscript : MonoBehaviour {


	string key="YOUR_GOOGLE_PLAY_LICENSE_KEY";
	string[] skus={"com.galvazo.unclefredprehistoric.bundle1",
		"com.galvazo.unclefredprehistoric.bundle2",
		"com.galvazo.unclefredprehistoric.bundle3",
		"com.galvazo.unclefredprehistoric.bundle4",
		"com.galvazo.unclefredprehistoric.bundle5",
		"com.galvazo.unclefredprehistoric.adremove",
		"com.galvazo.unclefredprehistoric.scene"};


	void Start () {
	}
	public void unlockNextScene()
	{
	}
}
