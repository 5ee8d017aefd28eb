using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void AchieveInstantiateRegistersTheTableAndSeedsANewPlayerKeepingSavedValues ()
	{
		Play.NewPlayer();
		Assert.Equal(Enumerable.Range(1, 25), AchieveInstantiate.achievements.Keys.OrderBy(k => k));
		Assert.Equal("Crash immediately during first gameplay", AchieveInstantiate.achievements[3].description);
		Assert.Equal("2", PlayerPrefs.GetString("Achievements"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ach4available"));
		Assert.True(PlayerPrefs.HasKey("coins") && PlayerPrefs.HasKey("activeBurst"));
		Assert.Equal("0", PlayerPrefs.GetString("unlockedItems"));

		PlayerPrefs.SetInt("coins", 70);
		PlayerPrefs.SetString("Achievements", "2,4");
		Play.Run("level 0");
		Assert.Equal(70, PlayerPrefs.GetInt("coins"));
		Assert.Equal("2,4", PlayerPrefs.GetString("Achievements"));
	}
}
