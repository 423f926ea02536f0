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
			Assert.Equal(1, PlayerPrefs.GetInt("Locked"));
			SaveManager.SetMancareCuleasa(120);
			SaveManager.ModifyReviveBy(2);
			play.Launch();
			Assert.Equal(120, SaveManager.GetMancareCuleasa());
			Assert.Equal(2, SaveManager.GetRevive());
			Assert.Equal(1, SaveManager.GetSfx());
		}
	}
}
