/*
 * Shop tests that open the main menu's shop with a set amount of mancare and check, after each
 * click, what was bought, what was paid and what the buttons show. Every purchase must leave the
 * saved MancareCuleasa unchanged when it is refused for short food or a maxed level.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Name of the sprite now shown on the named object, used to read a button's state.
	/// </summary>
	static string Sprite(string name) { return Play.Find(name).GetComponent<SpriteRenderer>().sprite.name; }

	/// <summary>The main menu's shop, moved to and opened.</summary>
	static void OpenShop(Play play, int food)
	{
		SaveManager.SetMancareCuleasa(food);
		play.ToMenu();
		Play.Click("shop");
		// Gives the camera 3 s to move to the shop before the first click.
		Play.Wait(3);
	}

	[Fact]
	public void LevelledUpgradesCostLevelPlusOneTimesTheBaseAndStopAtFive()
	{
		using (Play play = new Play())
		{
			OpenShop(play, 1650);
			Play.Click("upgrades");
			Play.Wait(2.1f);
			// Six clicks buy five levels at 100, 200, 300, 400 and 500, which is 1500 of the 1650;
			// the sixth is refused at level 5.
			for (int i = 0; i < 6; i++)
				Play.Click("Magnet");
			Assert.Equal(5, SaveManager.GetMagnet());
			Assert.Equal(150, SaveManager.GetMancareCuleasa());
			Play.Click("Tanc");
			Assert.Equal(1, SaveManager.GetDurationShield());
			// The first Tanc costs 100, leaving 50, so the second, at 200, is refused.
			Play.Click("Tanc");
			Assert.Equal(1, SaveManager.GetDurationShield());
			Assert.Equal(50, SaveManager.GetMancareCuleasa());
		}
	}

	[Fact]
	public void PartsAreOneTimeBuysAndNothingChangesWhenFoodIsShort()
	{
		using (Play play = new Play())
		{
			OpenShop(play, 600);
			Play.Click("powerups");
			Play.Wait(2.1f);
			Play.Click("Motor1");
			// A second Motor1 click costs nothing: 600 − 300 = 300.
			Play.Click("Motor1");
			Assert.Equal(1, PlayerPrefs.GetInt("Motor1"));
			Assert.Equal(300, SaveManager.GetMancareCuleasa());
			Play.Click("Battery2");
			// Battery2 takes 100; Oil1 is then refused with 200 left.
			Play.Click("Oil1");
			Assert.Equal(1, PlayerPrefs.GetInt("Battery2"));
			Assert.Equal(0, PlayerPrefs.GetInt("Oil1"));
			Assert.Equal(200, SaveManager.GetMancareCuleasa());
		}
	}

	[Fact]
	public void OutfitsAreBoughtThenOneIsEquippedAtATimeThenUnequipped()
	{
		using (Play play = new Play())
		{
			OpenShop(play, 650);
			Play.Click("Aestethics");
			Play.Click("bate");
			Assert.True(Play.Shows("BuyBata1 price: 300"));
			Play.Click("BuyBata1");
			Play.Click("BuyBata2");
			// Bata1 and Bata2 at 300 each leave 50, too little for Bata3.
			Play.Click("BuyBata3");
			Assert.Equal(50, SaveManager.GetMancareCuleasa());
			Assert.True(Play.Shows("BuyBata1 price: sold"));
			Assert.Equal(0, SaveManager.GetBata3());
			Assert.Equal("owned", Sprite("BuyBata1 state"));
			// Clicking an owned outfit equips it and unequips the other; clicking the equipped one
			// again unequips it.
			Play.Click("BuyBata1");
			Play.Click("BuyBata2");
			Assert.Equal("owned", Sprite("BuyBata1 state"));
			Assert.Equal("equipped", Sprite("BuyBata2 state"));
			Assert.Equal(new[] { 0, 1, 0 }, new[] { SaveManager.GetBata1Equiped(), SaveManager.GetBata2Equiped(), SaveManager.GetBataUnequiped() });
			Play.Click("BuyBata2");
			Assert.Equal("owned", Sprite("BuyBata2 state"));
			Assert.Equal(1, SaveManager.GetBataUnequiped());
			Play.Click("bback");
			Play.Click("hats");
			Play.Click("BuyHat9");
			Assert.Equal(50, SaveManager.GetMancareCuleasa());
			Assert.Equal("for sale", Sprite("BuyHat9 state"));
			Play.Click("bback");
			Play.Click("Back");
			Assert.True(Play.Shows("shop food: 50"));
		}
	}

	[Fact]
	public void ConsumablesAndUpgradesAreRefusedWhenFoodIsShortOrAtLevelFive()
	{
		using (Play play = new Play())
		{
			for (int i = 0; i < 5; i++)
				SaveManager.ModifyBigEggBy(1);
			SaveManager.ModifyMagnetBy(1);
			OpenShop(play, 300);
			Play.Click("Upgradables");
			Assert.True(Play.Shows("BuyBigEgg price: sold"));
			Assert.True(Play.Shows("BuyMagnet price: 200"));
			Play.Click("BuyBigEgg");
			// Each level doubles the price shown and paid: 200 at level 1, then 400.
			Play.Click("BuyMagnet");
			Play.Click("BuyMagnet");
			Assert.Equal(5, SaveManager.GetBigEgg());
			Assert.Equal(2, SaveManager.GetMagnet());
			Assert.True(Play.Shows("BuyMagnet level: LVL 2") && Play.Shows("BuyMagnet price: 400"));
			Assert.Equal(100, SaveManager.GetMancareCuleasa());
			Play.Click("Back");
			Play.Click("Consumables");
			Play.Click("BuySpeed");
			Play.Click("BuyShield");
			Assert.True(Play.Shows("BuySpeed count: x 1"));
			Assert.Equal(0, SaveManager.GetShield());
			// BuySpeed spends the last 100, so BuyShield is refused at 0.
			Assert.Equal(0, SaveManager.GetMancareCuleasa());
		}
	}

	[Fact]
	public void InAppButtonsOnlyStartTheActivityIndicatorAndMainReturnsToTheMenu()
	{
		using (Play play = new Play())
		{
			OpenShop(play, 0);
			Play.Click("Inapp");
			Assert.False(Handheld.activityIndicator);
			// An in-app button only turns on the activity indicator; mancare stays at 0.
			Play.Click("iapbuy3");
			Assert.True(Handheld.activityIndicator);
			Assert.Equal(0, SaveManager.GetMancareCuleasa());
			Play.Click("Back");
			// The shop stands in the second menu; main loads the menu anew, back at the first.
			Assert.True(Camera.main.transform.position.x > 9.9f);
			Play.Click("main");
			Play.Arrive("main_menu");
			Assert.Equal(-10f, Camera.main.transform.position.x);
		}
	}
}
