/*
 * Tests of what the save layer keeps and enforces. SaveTests relaunches the program with
 * Play.Launch on the same prefs file and reads back what was set before. RuleTests checks that
 * SaveManager's equip setters leave one outfit and one hat or none, and drives each mission type's
 * tally through the HUD one frame at a time.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void FirstStartWritesDefaultsAndALaterStartReadsWhatWasSaved()
	{
		using (Play play = new Play())
		{
			Assert.True(PlayerPrefs.HasKey("MancareCuleasa"));
			// A first start writes defaults, among them Locked = 1 so that only level 1 is open.
			Assert.Equal(1, PlayerPrefs.GetInt("Locked"));
			Assert.Equal("0", SaveManager.GetHat1Status());
			SaveManager.SetMancareCuleasa(120);
			SaveManager.ModifyReviveBy(2);
			SaveManager.SetSfx(0);
			// Launch restores every static field as loaded and starts the host again, so these
			// values can only come from the prefs file.
			play.Launch();
			Assert.Equal(120, SaveManager.GetMancareCuleasa());
			Assert.Equal(2, SaveManager.GetRevive());
			Assert.Equal(0, SaveManager.GetSfx());
		}
	}
}

public class RuleTests
{
	[Fact]
	public void EquippingKeepsExactlyOneOutfitAndOneHatOrNone()
	{
		using (Play play = new Play())
		{
			SaveManager.SetBata3Equiped();
			// Equipping Bata5 clears Bata3 and the unequipped flag.
			SaveManager.SetBata5Equiped();
			SaveManager.SetHat2Equiped();
			Assert.Equal(new[] { 0, 1, 0 }, new[] { SaveManager.GetBata3Equiped(), SaveManager.GetBata5Equiped(), SaveManager.GetBataUnequiped() });
			Assert.Equal(new[] { 1, 0 }, new[] { SaveManager.GetHat2Equiped(), SaveManager.GetHatUnequiped() });
			SaveManager.SetHatUnequiped();
			Assert.Equal(new[] { 0, 1 }, new[] { SaveManager.GetHat2Equiped(), SaveManager.GetHatUnequiped() });
			Assert.Equal(1, PlayerPrefs.GetInt("Bata5Equiped"));
			Assert.Equal(0, PlayerPrefs.GetInt("Bata3Equiped"));
		}
	}

	[Fact]
	public void EachKindOfMissionCountsItsOwnTallyAndAllThreeBringTheLevelEnd()
	{
		using (Play play = new Play())
		{
			SaveManager.SetLocked(3);
			play.ToStage(3);
			Assert.True(Play.Shows("mission 2: 0 / 1"));
			Assert.False(MapSpawnScript.spawncutscene);
			HUDScript hud = HUDScript.Instance;
			// missions[2] holds the objectives of the stage's mission screen, and its third
			// objective starts completed.
			MissionTemplate mission = hud.missions[2];
			Assert.True(mission.completed[2]);
			var kinds = new (MissionType type, System.Action raise)[] {
				(MissionType.Meters, () => HUDScript.fredpos = 2),
				(MissionType.Coins, () => { HUDScript.fructe = 1; HUDScript.carne = 1; }),
				(MissionType.Enemies, () => HUDScript.dino[0] = 2),
				(MissionType.GroundEnemies, () => HUDScript.dino[1] = 2),
				(MissionType.FlyingEnemies, () => HUDScript.dino[2] = 2),
				(MissionType.GoldCoins, () => HUDScript.carne = 2),
				(MissionType.NormalCoins, () => HUDScript.fructe = 2),
				(MissionType.PowerUps, () => { hud.IncreasePU(); hud.IncreasePU(); }) };
			// Each kind is tried on the first objective alone: all tallies are cleared, the target
			// set to 2, the tally raised to 2, and the HUD must show 0 / 2 then 2 / 2 one frame
			// apart.
			foreach (var kind in kinds)
			{
				HUDScript.fructe = HUDScript.carne = 0;
				HUDScript.dino = new int[5];
				mission.missionType[0] = kind.type;
				mission.value[0] = 2;
				mission.completed[0] = false;
				Engine.Frame();
				Assert.True(Play.Shows("mission 1: 0 / 2"), kind.type.ToString());
				Assert.False(mission.completed[0]);
				kind.raise();
				Engine.Frame();
				Assert.True(Play.Shows("mission 1: 2 / 2"), kind.type.ToString());
				Assert.True(mission.completed[0]);
			}
			Assert.False(MapSpawnScript.spawncutscene);
			// Setting pickedPower to 0 completes the second objective, and only then, with all
			// three done, spawncutscene turns true.
			HUDScript.pickedPower = 0;
			Engine.Frame();
			Assert.True(Play.Shows("mission 2: 1 / 1") && Play.Shows("check 2: done"));
			Assert.True(MapSpawnScript.spawncutscene);
		}
	}
}
