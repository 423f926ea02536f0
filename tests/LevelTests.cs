/*
 * Drives level selection and loading through saved values, swipes and taps, then checks the
 * loading image, saved indexes, the music fade and the menu background's screen fit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Level sprites are white when unlocked and red when locked, as the first test expects with
	/// three levels unlocked.
	/// </summary>
	static Color Colour(int level) { return Play.Find("level " + level).GetComponent<SpriteRenderer>().color; }
	static SwipeControl Swipe { get { return Play.Find("level select").GetComponent<SwipeControl>(); } }

	static void Fitted(Transform t, float scale, float x, float y)
	{
		Assert.Equal(new[] { scale, scale, x, y }, new[] { t.localScale.x, t.localScale.y, t.localPosition.x, t.localPosition.y });
	}

	[Fact]
	public void ASwipeAndATapLoadTheChosenUnlockedLevelsStage()
	{
		using (Play play = new Play())
		{
			SaveManager.SetLocked(3);
			play.ToMenu();
			Play.Click("play");
			Play.Arrive("main_level");
			Assert.Equal(Color.white, Colour(3));
			Assert.Equal(Color.red, Colour(4));
			Host.Swipe(-1);
			Host.Swipe(-1);
			// Two left swipes from 0 reach index 2, which loads level 3 as GetCurrentLVL later
			// confirms.
			Assert.Equal(2, SwipeControl.currentValue);
			Host.Tap();
			Engine.Frame();
			Assert.True(Play.Find("loading screen").activeSelf);
			Assert.Equal("loading 0", Play.Find("loading screen").GetComponent<SpriteRenderer>().sprite.name);
			// With no saved image index, loading 0 is shown and the index is saved as 1.
			Assert.Equal(1, SaveManager.GetLoadingScreenIndex());
			Assert.False(Swipe.controlEnabled);
			Play.Arrive("stagedark", 2.1f);
			Assert.Equal(3, SaveManager.GetCurrentLVL());
			Assert.True(Play.Shows("title: Level 3"));
		}
	}

	[Fact]
	public void ALockedChoiceGivesSwipingBackAndSwipesStopAtTheEnds()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			Play.Click("play");
			Play.Arrive("main_level");
			Host.Swipe(1);
			Assert.Equal(0, SwipeControl.currentValue);
			// Index 1 is level 2, locked here, so the tap loads nothing and swiping stays on.
			Host.Swipe(-1);
			Host.Tap();
			Play.Wait(3);
			Assert.Equal("main_level", Play.Scene);
			Assert.True(Swipe.controlEnabled);
			for (int i = 0; i < 9; i++)
				Host.Swipe(-1);
			Assert.Equal(Scenes.Levels - 1, SwipeControl.currentValue);
			Host.Swipe(1);
			Assert.Equal(Scenes.Levels - 2, SwipeControl.currentValue);
		}
	}

	[Fact]
	public void TheLoadingImageIndexWrapsAfterTheLastImage()
	{
		using (Play play = new Play())
		{
			SaveManager.SetLoadingScreenIndex(2);
			play.ToMenu();
			Play.Click("play");
			Play.Arrive("main_level");
			Host.Tap();
			Engine.Frame();
			// Index 2 is the last image: it is shown, then the saved index wraps to 0.
			Assert.Equal("loading 2", Play.Find("loading screen").GetComponent<SpriteRenderer>().sprite.name);
			Assert.Equal(0, SaveManager.GetLoadingScreenIndex());
		}
	}

	[Fact]
	public void TheLoadingSceneFadesTheMusicOutThenLoadsItsStage()
	{
		using (Play play = new Play())
		{
			Application.LoadLevel("loading");
			Play.Arrive("loading");
			Play.Wait(0.5f);
			Assert.True(AudioListener.volume < 0.9f && AudioListener.volume > 0.5f);
			Assert.True(Handheld.activityIndicator);
			Play.Arrive("stage1", 1.5f);
			Assert.Equal(0f, AudioListener.volume);
			// With music saved off, the stage follows within 0.1 seconds instead of after the
			// fade.
			SaveManager.SetMusic(0);
			Application.LoadLevel("loading");
			Play.Arrive("loading");
			Play.Arrive("stage1", 0.1f);
		}
	}

	[Fact]
	public void ScreenFitSnapsOnlyTheFiveAspectRatios()
	{
		using (Play play = new Play())
		{
			// 1024x768 (4:3) snaps to 0.75, 2560x1080 matches none of the five ratios and keeps
			// the reset transform, and 1280x720 (16:9) gives 1.05 with offsets 0.5 and -0.5.
			Screen.width = 1024;
			Screen.height = 768;
			Engine.Frame();
			play.ToMenu();
			Transform background = Play.Find("menu background").transform;
			Fitted(background, 0.75f, 0.1f, -0.1f);
			Screen.width = 2560;
			Screen.height = 1080;
			background.localScale = Vector3.one;
			background.localPosition = new Vector3(0, 0, 0);
			Engine.Frame();
			Fitted(background, 1, 0, 0);
			Screen.width = 1280;
			Screen.height = 720;
			Engine.Frame();
			Fitted(background, 1.05f, 0.5f, -0.5f);
		}
	}
}
