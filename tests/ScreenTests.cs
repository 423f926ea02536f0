/*
 * Tests of the stage's screens and of the map spawner, each in a fresh Play session. Die waits for
 * a death and the 2.1 s before the revive screen, from which the tests decline, revive or go on.
 * Other tests step through pause, background, close and restart, the end tally and the level end
 * with its payout, the shop link and unlock, and check how terrain pieces and power-ups spawn as
 * the hero passes them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	static void Die()
	{
		Play.Until(() => Fredcontroler.isdead, 20);
		Play.Wait(2.1f);
	}

	[Fact]
	public void DecliningTheReviveShowsTheEndScreenAndPauseDoesNothingWhileDead()
	{
		using (Play play = new Play())
		{
			play.Started();
			Die();
			Assert.Equal(0f, Time.timeScale);
			// Escape while dead leaves the pause screen shut and time still frozen.
			Host.Key(KeyCode.Escape);
			Assert.False(Play.Find("pause screen").activeSelf);
			Assert.Equal(0f, Time.timeScale);
			Play.Click("decline");
			Play.Wait(0.2f);
			Assert.False(Play.Find("revive screen").activeSelf);
			Assert.False(Play.Find("bjump").activeSelf);
			Assert.True(Play.Shows("food label: food"));
			Assert.True(HUDScript.Instance.startCounting);
		}
	}

	[Fact]
	public void PauseAndEscapePauseAndResumeAndComingBackFromTheBackgroundPauses()
	{
		using (Play play = new Play())
		{
			play.ToStage();
			// Going to the background on the frozen mission screen opens no pause screen.
			Host.Background();
			Assert.False(Play.Find("pause screen").activeSelf);
			play.Run();
			Play.Touch("bpause");
			Play.Wait(0.2f);
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Play.Shows("paused: Paused") && Play.Shows("objective 1: Meters 250"));
			Assert.False(Play.Find("bjump").activeSelf);
			float x = Play.X;
			Play.Wait(1);
			Assert.Equal(x, Play.X);
			Host.Key(KeyCode.Escape);
			Play.Wait(0.2f);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Play.Find("pause screen").activeSelf);
			// A second Escape pauses at once, with no frame run in between.
			Host.Key(KeyCode.Escape);
			Assert.Equal(0f, Time.timeScale);
			Play.Touch("bpause");
			Play.Wait(0.2f);
			// Going to the background while already paused keeps the pause screen open.
			Host.Background();
			Assert.True(Play.Find("pause screen").activeSelf);
			Play.Touch("bclose");
			Play.Arrive("main_level");
			// The level select's menu music takes over from the stage's.
			Assert.DoesNotContain(Engine.Objects(), go => go.name == "GameMusic");
			Assert.Single(Engine.Objects(), go => go.name == "MenuMusic");
		}
	}

	[Fact]
	public void ATapSkipsTheEndTallyAndRestartReloadsTheStageKeepingItsMusic()
	{
		using (Play play = new Play())
		{
			play.Started();
			Die();
			Play.Click("decline");
			Play.Wait(0.2f);
			Assert.False(Play.Shows("enemies total: 1"));
			// Before the tap the tally still counts; the tap and one frame show every final total.
			Host.Tap();
			Engine.Frame();
			Assert.True(Play.Shows("enemies total: 1") && Play.Shows("food total: " + HUDScript.mancare));
			GameObject music = Play.Find("GameMusic");
			Play.Click("restart");
			Play.Arrive("stage1");
			// Restart reloads stage1 while the same GameMusic object survives, and mancare starts
			// again from 0.
			Assert.Same(music, Engine.Objects().Single(go => go.name == "GameMusic"));
			Assert.True(Play.Shows("title: Level 1"));
			Assert.Equal(0, HUDScript.mancare);
		}
	}

	[Fact]
	public void AfterTheAdReviveADoubleHitEndsTheRunAndSavesItOnce()
	{
		using (Play play = new Play())
		{
			play.Started();
			// With the ad already seen the death offers no revive and ends the run straight away.
			hudscreens.Instance.adSeen = true;
			Play.Wait(1.7f);
			// One enemy whose two colliders reach the hero in the same step: two deaths at once.
			GameObject enemy = new GameObject("inamic chill") { tag = "Enemy1" };
			enemy.transform.position = Play.Hero.transform.position + new Vector3(1.5f, 1);
			enemy.AddComponent<BoxCollider2D>().isTrigger = true;
			enemy.AddComponent<CircleCollider2D>().isTrigger = true;
			// Both colliders hit in the same step, yet the run is saved once: MancareTotala is 25,
			// not 50.
			Play.Wait(2.3f);
			Assert.False(Play.Find("revive screen").activeSelf);
			Assert.Equal(25, HUDScript.mancare);
			Assert.Equal(25, SaveManager.GetMancareCuleasa());
			Assert.Equal(25, PlayerPrefs.GetInt("MancareTotala"));
		}
	}

	[Fact]
	public void MetMissionsBringTheLevelEndOnceAndItsFinishPaysAndUnlocksTheNextLevel()
	{
		using (Play play = new Play())
		{
			play.Started();
			int pieces = 0, runFood = 0;
			Play.Fight(120, () =>
			{
				// runFood is recorded only while time runs, so after the level end it holds the
				// mancare from before the finish bonus of 190.
				pieces = Engine.Objects().Count(go => go.name == "final(Clone)");
				if (Time.timeScale > 0)
					runFood = HUDScript.mancare;
				return Play.Find("end level screen").transform.localPosition.y < 1;
			});
			Assert.Equal(1, pieces);
			Assert.True(MapSpawnScript.spawncutscene);
			Assert.True(Enumerable.Range(1, 3).All(i => Play.Shows("check " + i + ": done")));
			int food = HUDScript.mancare;
			Assert.Equal(runFood + 190, food);
			Assert.Equal(food, SaveManager.GetMancareCuleasa());
			// Finishing level 1 unlocks level 2.
			Assert.Equal(2, SaveManager.GetLocked());
			Play.Wait(3);
			Assert.True(Play.Shows("total: 190") && Play.Shows("level complete: Level complete!"));
			Play.Click("shop");
			Play.Arrive("main_menu");
			Play.Wait(3);
			// The shop button brings the main menu with the camera moved past x 9.9, and GoShop is
			// reset to 0.
			Assert.True(Camera.main.transform.position.x > 9.9f);
			Assert.Equal(0, PlayerPrefs.GetInt("GoShop"));
			Assert.True(Play.Shows("food: " + food));
		}
	}

	[Fact]
	public void PassedTerrainBringsNewPiecesFurtherAlongAndIsRemoved()
	{
		using (Play play = new Play())
		{
			play.Started();
			Assert.Single(Engine.Objects(), go => go.name.StartsWith("padure"));
			Play.Until(() => Engine.Objects().Any(go => go.name.StartsWith("teren") && go.transform.position.x == 120), 2);
			Assert.False(MapSpawnScript.potspawn);
			Play.Fight(7, () => Engine.Objects().Any(go => go.name.StartsWith("teren") && go.transform.position.x == 180));
			Play.Fight(7, () => !Engine.Objects().Any(go => go.name == "start(Clone)"));
			Assert.InRange(Play.X, 10 + 6 * 10 - 1, 10 + 6 * 10 + 8);
		}
	}

	[Fact]
	public void PowerUpsSpawnWhereAskedAndEachPassedOneAsksForAnother()
	{
		using (Play play = new Play())
		{
			play.Started();
			Host.Key(KeyCode.U);
			GameObject[] pieces = Play.Find("map spawner").GetComponent<MapSpawnScript>().obj;
			float x = Play.X;
			// Pieces[1] is placed 40 ahead of the hero; after two frames its power-up child stands
			// 30 ahead.
			GameObject piece = (GameObject)Object.Instantiate(pieces[1], new Vector3(x + 40, 0, 0), Quaternion.identity);
			Engine.Frame();
			Engine.Frame();
			GameObject powerUp = Engine.Objects().Single(go => go.tag == "pwrUp");
			Assert.Same(piece.transform, powerUp.transform.parent);
			Assert.Equal(x + 30, powerUp.transform.position.x, 0.01f);
			powerUp.transform.position = powerUp.transform.position + new Vector3(0, -5);
			Play.Until(() => Engine.Objects().Any(go => go.name == "Shield(Clone)" && go.transform.position.x == 500), 6);
		}
	}
}
