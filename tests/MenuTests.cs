/*
 * Drives the intro and main menu with clicks, keys and waits, checking scenes reached, shown
 * texts, opened pages, the camera's slide between x = -10 and 10, saved sound settings, volumes,
 * ad requests and which music objects survive loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The camera sits near x = -10 on the first menu part and past 9.9 on the second.
	/// </summary>
	static float CameraX { get { return Camera.main.transform.position.x; } }

	[Fact]
	public void IntroGoesOnToTheMenuWhenItsWaitEnds()
	{
		using (Play play = new Play())
		{
			Assert.Contains("Skip >>", Engine.guiButtons.Select(b => b.Value));
			// 18.4 seconds in, the intro is still showing; Arrive then expects main_menu to
			// follow.
			Play.Wait(18.4f);
			Assert.Equal("intro", Play.Scene);
			Play.Arrive("main_menu");
		}
	}

	[Fact]
	public void MenuShowsTheTotalsAndItsButtonsLoadScenesAndOpenPages()
	{
		using (Play play = new Play())
		{
			// MancareTotala is set straight in PlayerPrefs, so the food ever line shows the menu
			// reads that key.
			PlayerPrefs.SetInt("MancareTotala", 900);
			SaveManager.SetDistantaTotala(1234);
			SaveManager.SetDinoskilled(7);
			SaveManager.SetLocked(3);
			SaveManager.SetMancareCuleasa(55);
			play.ToMenu();
			Assert.Equal(new[] { "food: 55", "food ever: 900", "distance total: 1234", "enemies killed: 7", "levels unlocked: 3" }, Host.Texts());
			foreach (string page in new[] { "facebook", "twitter", "google_play", "android_market" })
				Play.Click(page);
			Assert.Equal(4, Engine.urls.Count);
			Assert.Contains("https://www.facebook.com/TalsanorGames", Engine.urls);
			Play.Click("play");
			Play.Arrive("main_level");
			Play.Click("back1");
			Play.Arrive("main_menu");
			Play.Click("tutorial");
			Play.Arrive("tutorial");
		}
	}

	[Fact]
	public void OptionsAndHighscoreTurnTheCogsThenMoveToTheSecondMenuAndBackReturns()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			// Clearing the recorded ad requests leaves only those from the options click: one
			// interstitial load and show, and the later highscore click must add none.
			AdmobAd.Instance().asked.Clear();
			Play.Click("options");
			Assert.True(Play.Find("cog").GetComponent<Animator>().enabled);
			Assert.Equal(new[] { "interstitial loaded", "interstitial shown" }, AdmobAd.Instance().asked.Where(a => a.StartsWith("inter")));
			Play.Wait(1.4f);
			// 1.4 seconds after the click the camera is still at -10; by 2.9 it is past 9.9.
			Assert.Equal(-10f, CameraX);
			Play.Wait(1.5f);
			Assert.True(CameraX > 9.9f);
			Assert.Null(Host.Click("sfx_control"));
			Play.Click("back");
			Play.Wait(1.5f);
			Assert.True(CameraX < -9.9f);
			Assert.False(Play.Find("menu").GetComponent<mm_script>().elements[2].activeSelf);
			Play.Click("highscore");
			Play.Wait(3);
			Assert.True(Play.Shows("highscores title: Highscores"));
			Assert.Empty(AdmobAd.Instance().asked.Where(a => a.StartsWith("inter")).Skip(2));
		}
	}

	[Fact]
	public void UpgradesDropThePanelAndShowTheSwipeHintAfterTwoSecondsAndBackLiftsIt()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			Play.Click("shop");
			Play.Wait(3);
			Play.Click("upgrades");
			// While upgrades are open the powerups collider is off; the list appears 1.9 to 2.1
			// seconds after, and back hides it at once and lifts the panel, the camera staying
			// put.
			Assert.False(Play.Find("powerups").GetComponent<BoxCollider>().enabled);
			Play.Wait(1.9f);
			Assert.False(Play.Find("upgrades list").activeSelf);
			Play.Wait(0.2f);
			Assert.True(Play.Find("upgrades list").activeSelf);
			Play.Wait(2);
			Assert.True(Play.Find("drop panel").transform.position.y < 1);
			Play.Click("back");
			Assert.False(Play.Find("upgrades list").activeSelf);
			Assert.True(Play.Find("powerups").GetComponent<BoxCollider>().enabled);
			Play.Wait(2);
			Assert.True(Play.Find("drop panel").transform.position.y > 11);
			Assert.True(CameraX > 9.9f);
		}
	}

	[Fact]
	public void EResetsTheSaveAndEscapeQuits()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			SaveManager.SetLocked(5);
			SaveManager.SetBata1Status("2");
			Host.Key(KeyCode.E);
			Assert.Equal(1, PlayerPrefs.GetInt("Locked"));
			Assert.Equal("0", PlayerPrefs.GetString("Bata1Status"));
			Assert.False(Engine.quitAsked);
			Host.Key(KeyCode.Escape);
			Assert.True(Engine.quitAsked);
		}
	}

	[Fact]
	public void SoundSettingsFlipPersistAndSetTheVolumes()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			Play.Click("options");
			Play.Wait(3);
			Play.Click("sfx_control");
			Play.Click("music_control");
			// One click each turns sfx and music off: both saved values become 0, the sfx icon
			// shows off and the menu and MenuMusic sources go silent.
			Assert.Equal(0, SaveManager.GetSfx());
			Assert.Equal("off", Play.Find("sfx_control").GetComponent<SpriteRenderer>().sprite.name);
			Assert.Equal(0f, Play.Find("menu").GetComponent<AudioSource>().volume);
			Assert.Equal(0f, Play.Find("MenuMusic").GetComponent<AudioSource>().volume);
			Assert.Equal(0, SaveManager.GetMusic());
			Play.Click("Sound ON/OFF");
			Assert.Equal(0f, AudioListener.volume);
			Play.Click("Sound ON/OFF");
			Assert.Equal(1f, AudioListener.volume);
			Play.Click("music_control");
			Assert.Equal("on", Play.Find("music_control").GetComponent<SpriteRenderer>().sprite.name);
			Assert.Equal(1f, Play.Find("MenuMusic").GetComponent<AudioSource>().volume);
		}
	}

	[Fact]
	public void EachMusicKeepsOneCopyAcrossLoadsAndRemovesTheOther()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			GameObject menuMusic = Play.Find("MenuMusic");
			Play.Click("play");
			Play.Arrive("main_level");
			Play.Click("back1");
			Play.Arrive("main_menu");
			// Single fails on a second MenuMusic and Same requires the original object, so the
			// copy kept across the loads is the first one.
			Assert.Same(menuMusic, Engine.Objects().Single(go => go.name == "MenuMusic"));
			SaveManager.SetMusic(0);
			Play.Click("play");
			Play.Arrive("main_level");
			Host.Tap();
			Play.Arrive("stage1", 3);
			// With music saved off, entering the stage removes MenuMusic and GameMusic plays at
			// volume 0.
			Assert.DoesNotContain(Engine.Objects(), go => go.name == "MenuMusic");
			Assert.Equal(0f, Play.Find("GameMusic").GetComponent<AudioSource>().volume);
		}
	}
}
