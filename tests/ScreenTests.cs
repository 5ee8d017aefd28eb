using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void TheListShowsTheSavedAchievementsInOrderScrollsAndSelectsARow ()
	{
		Play.NewPlayer();
		PlayerPrefs.SetString("Achievements", "2,4,3");
		Play.Tap("Achievements");
		string[] rows = Play.Run("show").Split('\n').Where(line => line.StartsWith("button")).ToArray();
		Assert.Equal(new[] { "button \"Explorer : (Check achievements...)\" [Button] at (30,390 740x40)",
			"button \"Ameture : (Reach 5M)\" [Button] at (30,350 740x40)",
			"button \"Off to a good start! : (Crash immediately during first gameplay)\" [Button] at (30,310 740x40)" }, rows);
		Assert.Contains("Player selected row 1", Play.Run("tap 400 370"));
		Assert.Contains("\"Ameture : (Reach 5M)\" [rowSelected]", Play.Run("show"));

		GUITouchScroll list = Object.FindObjectOfType<GUITouchScroll>();
		Play.Run("drag 400 200 30", "wait 0.5");
		Assert.Equal(24, list.scrollPosition.y);
		Play.Run("drag 400 200 200");
		float lifted = list.scrollPosition.y;
		Play.Run("wait 0.3");
		Assert.True(list.scrollPosition.y > lifted + 100);
	}

	[Fact]
	public void ASavedListHoldingSomethingNotANumberStopsTheLoad ()
	{
		Play.NewPlayer();
		PlayerPrefs.SetString("Achievements", "2,x");
		Assert.Contains("FormatException", Play.Tap("Achievements"));
		Assert.DoesNotContain("button", Play.Run("show"));
	}

	[Fact]
	public void TheShopSellsABurstForItsPriceRefusesOneTooDearAndSelectsAnOwnedOne ()
	{
		Play.NewPlayer();
		PlayerPrefs.SetInt("coins", 250);
		Play.StartRun(true);
		Play.Crash();
		Play.Tap("Upgrades");
		Assert.Contains("window \"Unlocked: 1/5 , Coins: 250\"", Play.Run("show"));
		Play.Run("tap 702 235", "tap 702 95", "wait 0.1");
		Assert.Equal(50, PlayerPrefs.GetInt("coins"));
		Assert.Equal("01", PlayerPrefs.GetString("unlockedItems"));
		Assert.Equal(1, PlayerPrefs.GetInt("activeBurst"));
		string screen = Play.Run("show");
		Assert.Contains("button \"Active!\" [activeButton] at (636,200 133x70)", screen);
		Assert.Contains("label \"  ???\\n -300 coins <question>\" [lockedStyle]", screen);

		Play.Run("level 1", "tap 400 240", "wait 0.5", "tap 400 240");
		Assert.Contains("bursts Glowing Star Burst(Clone)", Play.Run("show"));
		Play.Run("level 6", "tap 702 375");
		Assert.Equal(0, PlayerPrefs.GetInt("activeBurst"));
		Assert.Equal(50, PlayerPrefs.GetInt("coins"));
	}
}
