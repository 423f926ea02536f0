/*
 * End-to-end tests of a run, each on a fresh Play session that steps the engine frame by frame and
 * checks the static state of SaveManager, HUDScript and Fredcontroler along with the texts the
 * host reports. RunTests follows one run through a start boost, deaths and revives, the end tally
 * and the menu. RunStartTests covers the frozen mission screen, start boosts, running, jumping,
 * attacking and the test keys. PickupTests drops pickups just ahead of the hero with Play.Drop and
 * checks how food, revives and power-ups add up. Stock is set through SaveManager or PlayerPrefs
 * after the constructor's launch and before the stage is reached.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	[Fact]
	public void BoostDeathsRevivesAndTheEndScreenSaveTheRun()
	{
		using (Play play = new Play())
		{
			SaveManager.ModifyShieldBy(1);
			SaveManager.ModifyReviveBy(1);
			play.ToStage();
			// ToStage stops on the mission screen with time frozen; Run clicks go and waits for a
			// time scale of 1.
			Assert.Equal(0f, Time.timeScale);
			play.Run();
			// The start boosts panel is clicked only once it has moved down to local y 8.01 or
			// below, waited for at most 2 s.
			Play.Until(() => Play.Find("start boosts").transform.localPosition.y <= 8.01f, 2);
			Play.Click("start shield");
			// The single stored shield is spent, 1 → 0, and the hero is shielded at once.
			Assert.Equal(0, SaveManager.GetShield());
			Assert.True(Fredcontroler.shielded);
			int storedRevives = 0, adRevives = 0;
			// Each pass waits for a death, then 2.1 s for the revive screen; the loop ends at the
			// first death with no revive question. A revive with stock counts as stored and must
			// lower the stock by one, and any other revive counts as an ad revive.
			while (true)
			{
				Play.Until(() => Fredcontroler.isdead, 90);
				Play.Wait(2.1f);
				if (!Play.Shows("revive question: Revive?"))
					break;
				int stored = SaveManager.GetRevive();
				Play.Click("revive");
				if (stored > 0)
				{
					Assert.Equal(stored - 1, SaveManager.GetRevive());
					storedRevives++;
				}
				else
					adRevives++;
				// A revive restarts the run through a countdown that starts at "3" and thaws
				// within 3 s.
				Assert.Equal("3", Play.Text("countdown"));
				Play.Until(() => Time.timeScale == 1, 3);
				Assert.False(Fredcontroler.isdead);
			}
			Assert.True(storedRevives > 0);
			// The one stored revive is spent first, then exactly one ad revive, which also asks
			// for an interstitial.
			Assert.Equal(1, adRevives);
			Assert.Contains("interstitial shown", AdmobAd.Instance().asked);
			// Taken while the end tally is still counting; once counting stops, each total shown
			// and the saved MancareCuleasa must equal these, e.g. mancare 40 → "food total: 40".
			int food = HUDScript.mancare, distance = (int)HUDScript.fredpos, killed = HUDScript.dino[0];
			Assert.True(HUDScript.Instance.startCounting);
			Play.Until(() => !HUDScript.Instance.startCounting, 5);
			Assert.True(Play.Shows("food total: " + food));
			Assert.True(Play.Shows("distance total: " + distance));
			Assert.True(Play.Shows("enemies total: " + killed));
			Assert.Equal(food, SaveManager.GetMancareCuleasa());
			Play.Click("menu");
			Play.Arrive("main_menu");
			Assert.True(Play.Shows("food ever: " + food));
			Assert.True(Play.Shows("distance total: " + distance));
			Assert.True(Play.Shows("enemies killed: " + killed));
			// A run that ends in death unlocks nothing, so the menu still shows 1.
			Assert.True(Play.Shows("levels unlocked: 1"));
		}
	}
}

public class RunStartTests
{
	[Fact]
	public void GoThawsTheRunAndABoostIsTakenOnceWhileOneWithoutStockIsGreyed()
	{
		using (Play play = new Play())
		{
			// Two start speeds are stocked so that the second click shows the boost is taken only
			// once: 2 → 1.
			SaveManager.ModifyStartSpeedBy(2);
			play.ToStage();
			Assert.True(Play.Shows("title: Level 1") && Play.Shows("objective 1: Meters 250"));
			// On the frozen mission screen a whole second passes with the hero not moving.
			float frozen = Play.X;
			Play.Wait(1);
			Assert.Equal(frozen, Play.X);
			play.Run();
			Play.Until(() => Play.Find("start boosts").transform.localPosition.y <= 8.01f, 2);
			// With no magnet in stock its button shows the off sprite and its collider is off, so
			// it cannot be clicked.
			Assert.Equal("start magnet off", Play.Find("start magnet").GetComponent<SpriteRenderer>().sprite.name);
			Assert.False(Play.Find("start magnet").GetComponent<BoxCollider>().enabled);
			Play.Click("start speed");
			Play.Click("start speed");
			Assert.Equal(1, SaveManager.GetStartSpeed());
			Assert.True(Fredcontroler.powerused);
			Assert.Equal(Fredcontroler.superspeed, Play.Hero.rigidbody2D.velocity.x);
			// 4.1 s later the boost is over and powerused is false again.
			Play.Wait(4.1f);
			Assert.False(Fredcontroler.powerused);
		}
	}

	[Fact]
	public void TheHeroRunsJumpsOnlyFromTheGroundAndSpeedsUpEvery35Seconds()
	{
		using (Play play = new Play())
		{
			play.Started();
			float x = Play.X, start = Time.time;
			Play.Wait(1);
			// One second of running covers 9.5 to 10.5 units, about the speed of 10 the hero
			// returns to after boosts.
			Assert.InRange(Play.X - x, 9.5f, 10.5f);
			Host.Key(KeyCode.Space);
			Play.Wait(0.1f);
			float rising = Play.Hero.rigidbody2D.velocity.y;
			Assert.True(rising > 0);
			// A second Space and a bjump touch while in the air add no lift: the rising speed has
			// only dropped.
			Host.Key(KeyCode.Space);
			Play.Touch("bjump");
			Assert.True(Play.Hero.rigidbody2D.velocity.y < rising);
			Assert.False(Fredcontroler.isjumping);
			Play.Until(() => Fredcontroler.grounded, 2);
			Play.Touch("bjump");
			Play.Wait(0.1f);
			Assert.True(Play.Hero.transform.position.y > 1);
			// Fights on until 35.1 s after the start, just past the first speed-up, which takes
			// currentSpeed to 11.
			Play.Fight(40, () => Time.time > start + 35.1f);
			Assert.Equal(11f, Play.Hero.currentSpeed);
		}
	}

	[Fact]
	public void AnAttackThatReachesAnEnemyKillsItForItsFood()
	{
		using (Play play = new Play())
		{
			play.Started();
			// Waits for an "inamic chill" less than 4 units ahead, within reach of the attack.
			GameObject enemy = Play.Ahead("inamic chill", 4);
			int food = HUDScript.mancare;
			Play.Touch("battack");
			Play.Wait(0.3f);
			Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);
			Assert.True(enemy.GetComponent<Animator>().GetBool("dinodead"));
			Assert.False(Fredcontroler.isdead);
			// The kill counts in dino[0] and dino[1] and adds 15 to mancare.
			Assert.Equal(1, HUDScript.dino[0]);
			Assert.Equal(1, HUDScript.dino[1]);
			Assert.Equal(food + 15, HUDScript.mancare);
			Play.Wait(1);
			Assert.True(Play.Shows("mission 3: 1 / 1"));
		}
	}

	[Fact]
	public void TestKeysGiveTheShieldAndTankShotTheMagnetAndSuperSpeed()
	{
		using (Play play = new Play())
		{
			play.Started();
			// Each test key acts at once, with no frame run between the key and the asserts.
			Host.Key(KeyCode.T);
			Assert.True(Fredcontroler.shielded);
			Assert.True(Play.Find("btanc").activeSelf);
			Assert.False(Play.Find("bjump").activeSelf);
			Assert.Equal(25f, Play.Hero.currentSpeed);
			Play.Touch("btanc");
			// The tank touch and B together leave two "obuz_0(Clone)" shells after one frame.
			Host.Key(KeyCode.B);
			Engine.Frame();
			Assert.Equal(2, Engine.Objects().Count(go => go.name == "obuz_0(Clone)"));
			Host.Key(KeyCode.M);
			Assert.True(Play.Find("magnet").GetComponent<CircleCollider2D>().enabled);
			// After 8 s the shield has ended and currentSpeed is back from 25 to 10.
			Play.Wait(8);
			Assert.False(Fredcontroler.shielded);
			Assert.Equal(10f, Play.Hero.currentSpeed);
			Host.Key(KeyCode.X);
			Assert.True(Fredcontroler.powerused);
			// Closed during super speed: the next run still moves forward.
			Play.Touch("bpause");
			Play.Touch("bclose");
			// Closing from the pause screen leads to the level select, where a tap opens stage 1
			// again.
			Play.Arrive("main_level");
			Host.Tap();
			Play.Arrive("stage1", 3);
			play.Run();
			float x = Play.X;
			Play.Wait(1);
			Assert.InRange(Play.X - x, 9.5f, 10.5f);
		}
	}
}

public class PickupTests
{
	[Fact]
	public void FoodAddsByItsKindAndTheHudShowsItPadded()
	{
		using (Play play = new Play())
		{
			play.Started();
			// After 1.7 s of stage 1 the first pickups total 25 mancare, from 3 fructe and 1
			// carne.
			Play.Wait(1.7f);
			Assert.Equal(25, HUDScript.mancare);
			Assert.Equal(3, HUDScript.fructe);
			Assert.Equal(1, HUDScript.carne);
			Assert.True(Play.Find("+10").GetComponent<ParticleSystem>().isPlaying);
			// The HUD pads mancare to four digits, 25 → "0025", and distance (X / 2) to five;
			// 123456 shows whole.
			Assert.True(Play.Shows("food: 0025"));
			Assert.True(Play.Shows("distance: " + ((int)(Play.X / 2)).ToString("00000")));
			Assert.True(Play.Shows("revives: x0"));
			HUDScript.mancare = 123456;
			Engine.Frame();
			Assert.True(Play.Shows("food: 123456"));
		}
	}

	[Fact]
	public void TheMultiplierAndTheChipsRaiseEachPickup()
	{
		using (Play play = new Play())
		{
			SaveManager.ModifyMultiplierBy(2);
			PlayerPrefs.SetInt("Chip1", 1);
			PlayerPrefs.SetInt("Chip2", 1);
			PlayerPrefs.SetInt("Motor1", 1);
			PlayerPrefs.SetInt("Motor2", 1);
			play.Started();
			Play.Wait(1.7f);
			// The same pickups with multiplier level 2 and the four parts set: 8 × 3 + 8 × 2 = 40.
			Assert.Equal(8 * 3 + 8 * 2, HUDScript.mancare);
			Play.Drop("multiplier(Clone)");
			Assert.True(Fredcontroler.multi);
			int food = HUDScript.mancare;
			HUDScript.Instance.IncreaseMancare();
			// While the multiplier pickup is on, IncreaseMancare adds 12 + 3 = 15 and
			// IncreaseDino2 adds 30 more.
			Assert.Equal(food + 12 + 3, HUDScript.mancare);
			HUDScript.Instance.IncreaseDino2();
			Assert.Equal(food + 15 + 30, HUDScript.mancare);
			Play.Fight(10);
			Assert.False(Fredcontroler.multi);
		}
	}

	[Fact]
	public void AStoredReviveIsAddedUpToThreePlusTheOilParts()
	{
		using (Play play = new Play())
		{
			SaveManager.ModifyReviveBy(2);
			PlayerPrefs.SetInt("Oil2", 1);
			play.Started();
			Play.Drop("Viata");
			Play.Drop("Viata");
			// Stock 2 plus two Viata gives 4; with Oil2 set the third Viata is still destroyed but
			// leaves the stock at 4.
			Assert.Equal(4, SaveManager.GetRevive());
			Play.Drop("Viata");
			Assert.Equal(4, SaveManager.GetRevive());
			Assert.Null(GameObject.Find("Viata"));
		}
	}

	[Fact]
	public void EggsPayByTheirUpgradeAndPowerUpsLastByTheirs()
	{
		using (Play play = new Play())
		{
			SaveManager.ModifyBigEggBy(1);
			SaveManager.ModifyMagnetBy(2);
			SaveManager.ModifyDurationShieldBy(1);
			play.Started();
			int food = HUDScript.mancare;
			GameObject egg = Play.Drop("Ou(Clone)");
			// An egg at BigEgg level 1 adds 20 × 5 = 100 mancare and plays its explozie child.
			Assert.Equal(food + 20 * 5, HUDScript.mancare);
			Assert.True(egg.transform.FindChild("explozie").GetComponent<ParticleSystem>().isPlaying);
			Play.Drop("Shield(Clone)");
			Assert.True(Fredcontroler.shielded);
			Play.Drop("Magnet(Clone)");
			Assert.Equal(0, HUDScript.pickedPower);
			// A second magnet while the first is on: the first's end no longer counts.
			Play.Wait(3);
			Play.Drop("Magnet(Clone)");
			// Level 1 of DurationShield: past the 8 s of level 0.
			Play.Wait(5);
			// More than 8 s after the shield pickup, counting each Drop's 0.2 s, the hero is still
			// shielded.
			Assert.True(Fredcontroler.shielded);
			Play.Wait(1.7f);
			Assert.True(Play.Find("magnet").GetComponent<CircleCollider2D>().enabled);
			Play.Wait(0.3f);
			Assert.False(Play.Find("magnet").GetComponent<CircleCollider2D>().enabled);
		}
	}

	[Fact]
	public void TheMagnetPullsFoodAndTheVortexGivesSuperSpeed()
	{
		using (Play play = new Play())
		{
			SaveManager.ModifyStartMagnetBy(1);
			play.Started();
			// The food is placed 14 ahead and 6 above the hero; the magnet must pull it below y 5
			// within 0.5 s.
			GameObject food = Play.Drop("mancare gri", "monedaMica", 14, 6);
			food.AddComponent<magnet>();
			Play.Until(() => Play.Find("start boosts").transform.localPosition.y <= 8.01f, 2);
			Play.Click("start magnet");
			Assert.Equal(0, SaveManager.GetStartMagnet());
			Play.Wait(0.5f);
			Assert.True(food.transform.position.y < 5);
			Play.Drop("vartej");
			Assert.True(Fredcontroler.powerused);
			// The vartej sets the hero's forward speed to exactly 50.
			Assert.Equal(50f, Play.Hero.rigidbody2D.velocity.x);
		}
	}
}
