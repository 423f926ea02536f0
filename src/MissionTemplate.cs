using System;

/// <summary>
/// One level's three missions, as HUDScript shows, checks and rewards them.
/// </summary>
[Serializable]
public class MissionTemplate
{
	public string title;
	public string goal;
	public string[] objective = new string[3];
	public int[] reward = new int[3];
	public int bonus;
	/// <summary>
	/// The target of each mission; for Magnet, Shield, Multiplier and BigCog it is the power-up
	/// number that HUDScript.PickedPowerUp gives (0 to 3).
	/// </summary>
	public int[] value = new int[3];
	public bool[] completed = new bool[3];
	public MissionType[] missionType = new MissionType[3];
}

/// <summary>
/// HUDScript.EndLevel matches these by name.
/// </summary>
public enum MissionType
{
	Meters, Coins, Enemies, GroundEnemies, FlyingEnemies, PowerUps, GoldCoins, NormalCoins, Magnet, Shield, Multiplier, BigCog, None
}
