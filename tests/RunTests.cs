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
			SaveManager.SetLocked(4);
			play.ToStage(4);
			Assert.Equal("stagedark", Play.Scene);
			Assert.True(Play.Shows("title: Level 4"));
			Assert.Equal(0f, Time.timeScale);
			play.Run();
			Play.Until(() => Play.Find("start boosts").transform.localPosition.y <= 8.01f, 2);
			Play.Click("start shield");
			Assert.Equal(0, SaveManager.GetShield());
			Assert.True(Fredcontroler.shielded);
			int storedRevives = 0, adRevives = 0;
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
				Assert.Equal("3", Play.Text("countdown"));
				Play.Until(() => Time.timeScale == 1, 3);
				Assert.False(Fredcontroler.isdead);
			}
			Assert.True(storedRevives > 0);
			Assert.Equal(1, adRevives);
			Assert.Contains("interstitial shown", AdmobAd.Instance().asked);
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
			Assert.True(Play.Shows("levels unlocked: 4"));
		}
	}
}
