/*
 * Drives a level-selection screen: at start it tints each level icon white or red by comparing its
 * index with the saved unlock count. When the swipe control raises its static selected flag,
 * Update starts a coroutine that finds which of four consecutive level groups holds the current
 * swipe value. For an unlocked choice, the coroutine shows a rotating loading screen, stores the
 * 1-based level number, waits, and loads that group's scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelSelect : MonoBehaviour
{
	[HideInInspector]
	public SaveManager svm;

	public TextMesh message1;

	public TextMesh message2;

	public int firstLevels;

	public int secondLevels;

	public int thirdLevels;

	public int fourthLevels;

	public SwipeControl swipeCtrl;

	public GameObject[] Levels;

	public Sprite[] LoadingScreens;

	public Texture2D[] LoadingTextures;

	public GameObject LoadingScreenHolder;

	public float loadingScreenTimer = 2f;

	public virtual void Awake()
	{
		svm = GetComponent<SaveManager>();
	}

	public virtual void Start()
	{
		if (LoadingScreenHolder == null)
		{
			Debug.LogWarning(name + " nu are loading screen loader setat (trebuie sa fie un gameobject cu sprite renderer pus in fata camerei)");
		}
		else
		{
			LoadingScreenHolder.active = false;
		}
		if (!swipeCtrl)
		{
			swipeCtrl = gameObject.GetComponent<SwipeControl>();
		}
		// An icon is unlocked when its index is below SaveManager.GetLocked(). With a value of 3,
		// icons 0 to 2 turn white and the rest red, so Levels needs at least as many entries as
		// the four counts add up to.
		int i = 0;
		while (i < firstLevels + secondLevels + thirdLevels + fourthLevels)
		{
			if (i < SaveManager.GetLocked())
			{
				Levels[i].GetComponent<SpriteRenderer>().color = Color.white;
			}
			else
			{
				Levels[i].GetComponent<SpriteRenderer>().color = Color.red;
			}
			i++;
		}
	}

	public virtual void ShowMessage(string s1, string s2)
	{
		message1.text = s1;
		message2.text = s2;
	}

	/// <summary>
	/// Advances the saved index cyclically: with three screens, 0 becomes 1, 1 becomes 2 and 2
	/// wraps to 0. A stored value beyond the last index is saved back unchanged.
	/// </summary>
	public virtual void UpdateLoadingScreenIndex()
	{
		int loadingScreenIndex = SaveManager.GetLoadingScreenIndex();
		if (loadingScreenIndex < LoadingScreens.Length - 1)
		{
			loadingScreenIndex++;
		}
		else if (loadingScreenIndex == LoadingScreens.Length - 1)
		{
			loadingScreenIndex = 0;
		}
		SaveManager.SetLoadingScreenIndex(loadingScreenIndex);
	}

	/// <summary>
	/// Uses the sprite when the holder has a SpriteRenderer, otherwise puts the texture with the
	/// same index on its renderer's material, so both arrays need an entry for id.
	/// </summary>
	public virtual void DisplayLoadingScreen(int id)
	{
		LoadingScreenHolder.active = true;
		SpriteRenderer spriteRenderer = LoadingScreenHolder.GetComponent<SpriteRenderer>();
		if (spriteRenderer != null)
		{
			spriteRenderer.sprite = LoadingScreens[id];
			return;
		}
		LoadingScreenHolder.GetComponent<Renderer>().material.mainTexture = LoadingTextures[id];
	}

	/// <summary>
	/// Groups occupy consecutive index ranges: with counts 5, 5, 5, 5, swipe value 7 falls in the
	/// second range and saves level 8.
	/// </summary>
	public virtual IEnumerator LoadLevelAfterLoadingScreenWait()
	{
		bool selected = false;
		int i = 0;
		while (i < firstLevels)
		{
			LoadingScreenHolder.active = false;
			if (SwipeControl.currentValue == i && i < SaveManager.GetLocked())
			{
				swipeCtrl.controlEnabled = false;
				SaveManager.SetCurrentLVL(i + 1);
				Handheld.StartActivityIndicator();
				DisplayLoadingScreen(SaveManager.GetLoadingScreenIndex());
				UpdateLoadingScreenIndex();
				yield return new WaitForSeconds(loadingScreenTimer);
				selected = true;
				Application.LoadLevel("stage1");
				// Yielding forever after the scene load keeps the coroutine from scanning the
				// remaining groups.
				while (true)
				{
					yield return null;
				}
			}
			i++;
		}
		int j = firstLevels;
		while (j < firstLevels + secondLevels)
		{
			if (SwipeControl.currentValue == j && j < SaveManager.GetLocked())
			{
				DisplayLoadingScreen(SaveManager.GetLoadingScreenIndex());
				UpdateLoadingScreenIndex();
				selected = true;
				yield return new WaitForSeconds(loadingScreenTimer);
				SaveManager.SetCurrentLVL(j + 1);
				Application.LoadLevel("stagedark");
				while (true)
				{
					yield return null;
				}
			}
			j++;
		}
		int k = firstLevels + secondLevels;
		while (k < firstLevels + secondLevels + thirdLevels)
		{
			if (SwipeControl.currentValue == k && k < SaveManager.GetLocked())
			{
				DisplayLoadingScreen(SaveManager.GetLoadingScreenIndex());
				UpdateLoadingScreenIndex();
				selected = true;
				yield return new WaitForSeconds(loadingScreenTimer);
				SaveManager.SetCurrentLVL(k + 1);
				Application.LoadLevel("stageunderwater");
				while (true)
				{
					yield return null;
				}
			}
			k++;
		}
		int l = firstLevels + secondLevels + thirdLevels;
		while (l < firstLevels + secondLevels + thirdLevels + fourthLevels)
		{
			if (SwipeControl.currentValue == l && l < SaveManager.GetLocked())
			{
				DisplayLoadingScreen(SaveManager.GetLoadingScreenIndex());
				UpdateLoadingScreenIndex();
				selected = true;
				yield return new WaitForSeconds(loadingScreenTimer);
				SaveManager.SetCurrentLVL(l + 1);
				Application.LoadLevel("stageforest");
				while (true)
				{
					yield return null;
				}
			}
			l++;
		}
		// When no unlocked level matched, swipe input is turned back on, since Update disabled it
		// before starting this coroutine.
		if (!selected)
		{
			swipeCtrl.controlEnabled = true;
		}
		yield break;
	}

	public virtual void Update()
	{
		// The flag is cleared before the coroutine starts, so one selection starts only one load.
		if (SwipeControl.selected)
		{
			swipeCtrl.controlEnabled = false;
			SwipeControl.selected = false;
			StartCoroutine(LoadLevelAfterLoadingScreenWait());
		}
	}
}
