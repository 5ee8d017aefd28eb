/*
 * Exercises the other screens: the achievements list and its touch scrolling, the upgrades shop,
 * layout at another screen shape, gizmo drawing and the iOS Facebook loader. Each test reads the
 * host's printed screen or the live objects, after setting saved values to shape what loads.
 */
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
		// The rows follow the saved order 2, 4, 3, each 40 high, stepping down from y 390.
		Assert.Equal(new[] { "button \"Explorer : (Check achievements...)\" [Button] at (30,390 740x40)",
			"button \"Ameture : (Reach 5M)\" [Button] at (30,350 740x40)",
			"button \"Off to a good start! : (Crash immediately during first gameplay)\" [Button] at (30,310 740x40)" }, rows);
		// y 370 lies in the second row, which spans 350 to 390, so row 1 is selected.
		Assert.Contains("Player selected row 1", Play.Run("tap 400 370"));
		Assert.Contains("\"Ameture : (Reach 5M)\" [rowSelected]", Play.Run("show"));

		GUITouchScroll list = Object.FindObjectOfType<GUITouchScroll>();
		Play.Run("drag 400 200 30", "wait 0.5");
		// A 30-pixel drag is expected to settle at a scroll of 24.
		Assert.Equal(24, list.scrollPosition.y);
		Play.Run("drag 400 200 200");
		float lifted = list.scrollPosition.y;
		Play.Run("wait 0.3");
		// After a long 200-pixel drag the list keeps moving once released, by more than 100 in 0.3
		// s.
		Assert.True(list.scrollPosition.y > lifted + 100);
	}

	[Fact]
	public void ASavedListHoldingSomethingNotANumberStopsTheLoad ()
	{
		Play.NewPlayer();
		// The x in the saved list cannot be read as a number, so the load stops with the exception
		// printed and no rows.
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
		// The burst is bought for 200 of the 250 coins, leaving 50, and it becomes the active one.
		Assert.Equal(50, PlayerPrefs.GetInt("coins"));
		Assert.Equal("01", PlayerPrefs.GetString("unlockedItems"));
		Assert.Equal(1, PlayerPrefs.GetInt("activeBurst"));
		string screen = Play.Run("show");
		Assert.Contains("button \"Active!\" [activeButton] at (636,200 133x70)", screen);
		Assert.Contains("label \"  ???\\n -300 coins <question>\" [lockedStyle]", screen);

		// A run at level 1 is expected to use the bought burst.
		Play.Run("level 1", "tap 400 240", "wait 0.5", "tap 400 240");
		Assert.Contains("bursts Glowing Star Burst(Clone)", Play.Run("show"));
		Play.Run("level 6", "tap 702 375");
		// Selecting the owned item 0 makes it active without charging coins.
		Assert.Equal(0, PlayerPrefs.GetInt("activeBurst"));
		Assert.Equal(50, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void ButtonsAndTextsScaleWithTheScreensShape ()
	{
		Play.NewPlayer();
		Host.Start(480, 800);
		// In portrait at 480 wide, the 48-wide Play button starts at 216, so its centre is at 240,
		// the middle of the screen.
		Assert.Contains("button Play: play at (216,496 48x48)", Play.Run("show"));
		Play.Tap("Play");
		Assert.Contains("text Score: Metres: 0  [font 25, scale (7.0, 4.2, 1.0)]", Play.Run("show"));
	}

	[Fact]
	public void GizmosLabelEachObstacleKindsHeightsTheStartAndTheSpawnPoint ()
	{
		Play.NewPlayer();
		Play.Tap("Play");
		// Everything from " size" on is cut off each line, so only the label, position and radius
		// are compared.
		string[] drawn = Play.Run("gizmos").Split('\n').Select(line => line.Split(" size")[0]).ToArray();
		Assert.Equal(new[] { "label \"Rock Min-Max: \\n1 - 1;\" at (8.0, 1.0, 0.0)", "label \"Bird Max: 3.5;\" at (11.5, 3.5, 0.0)",
			"label \"Bird Min: 2.5;\" at (11.5, 2.5, 0.0)", "wire sphere at (18.0, 0.0, 0.0) radius 0.1",
			"label \"Level and obstacles start point\" at (18.0, -0.2, 0.0)", "label \"SPAWN POINT\" at (0.0, 1.0, 0.0)", "" }, drawn);
	}

	[Fact]
	public void TheIOSLoaderHandsTheSDKOneIOSFacebookReusedAcrossLevels ()
	{
		Play.NewPlayer();
		Play.Run("level 3", "level 4");
		// Loading level 3 and then 4 must leave one IOSFacebook, the same one the SDK holds.
		Facebook.IOSFacebook facebook = Assert.Single(Engine.objects.SelectMany(go => go.GetComponents<Facebook.IOSFacebook>()));
		Assert.Same(facebook, FB.CompiledFacebookLoader.facebook);
		Assert.Null(GameObject.Find("FacebookLoader").GetComponent<Facebook.IOSFacebookLoader>());
	}
}
