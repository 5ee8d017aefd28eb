/*
 * Each test plays a fresh player into a run and crashes it. It then checks what the game-over
 * screen prints, what is saved in PlayerPrefs, and where each button leads. Restart is checked by
 * reading positions and obstacle states straight from Engine.objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameOverTests
{
	[Fact]
	public void CoinsFollowTheMetresBandAndAreAwardedOnce ()
	{
		Play.NewPlayer();
		Play.StartRun(true);
		// A 7-second run is expected to pay 4 coins, and the 3-second wait lets that award show on
		// screen.
		Play.Run("wait 7");
		Play.Crash();
		Assert.Contains("text Coins: Coins: 4", Play.Run("wait 3", "show"));
		Assert.Equal(4, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void AScoreAboveTheBestShowsAsANewRecordAndIsSaved ()
	{
		Play.NewPlayer();
		// A saved best of 1 makes the roughly 3-metre run below a new record.
		PlayerPrefs.SetFloat("Score", 1);
		Play.StartRun(true);
		Play.Run("wait 1.7");
		Play.Crash();
		string screen = Play.Run("show");
		Assert.Contains("text NewRecord: New record:3", screen);
		Assert.Contains("text Best: Best: 3", screen);
		// With a new record the Metres line is replaced, so it must be absent.
		Assert.DoesNotContain("Metres", screen);
		// Any saved value that rounds to the shown 3 is accepted.
		Assert.InRange(PlayerPrefs.GetFloat("Score"), 2.5f, 3.5f);
	}

	[Fact]
	public void TheUpgradesIconAnnouncesOnlyAnItemTheCoinsCanBuy ()
	{
		Play.NewPlayer();
		// With item 0 owned, 199 coins buy nothing. With four items owned, 1999 coins don't
		// announce one but 2000 do, so the next price there is above 1999 and at most 2000.
		foreach (var shop in new[] { new { items = "0", coins = 199, icon = "upgrades" },
			new { items = "0123", coins = 1999, icon = "upgrades" }, new { items = "0123", coins = 2000, icon = "upgrades new" } })
		{
			PlayerPrefs.SetString("unlockedItems", shop.items);
			PlayerPrefs.SetInt("coins", shop.coins);
			Play.StartRun(true);
			Play.Crash();
			Assert.Contains("button Upgrades: " + shop.icon + " at", Play.Run("show"));
			// Restarting between cases lets the next StartRun begin from the run level, not the
			// menu.
			Play.Restart();
		}
	}

	[Fact]
	public void RestartLaysTheRunOutAgainAndAwardsCoinsAtTheNextGameOver ()
	{
		Play.NewPlayer();
		Play.StartRun(true);
		Play.Run("wait 9");
		Play.Crash();
		int coins = PlayerPrefs.GetInt("coins");
		string screen = Play.Restart() + Play.Run("show");
		// The player returns to (0, 1, 0), and the six level parts are laid out again 10 apart
		// from x 18 to 68.
		Assert.Contains("player at (0.0, 1.0, 0.0)", screen);
		Assert.Contains("level parts at x 18.0, 28.0, 38.0, 48.0, 58.0, 68.0", screen);
		Assert.Equal(10, Play.Obstacles.Count(go => go.activeSelf));
		Assert.Contains("text Score: Metres: 0", screen);
		Assert.Contains("text StartHint: TAP TO START", screen);
		Assert.DoesNotContain("button Restart", screen);
		Play.StartRun(true);
		Play.Run("wait 2");
		Play.Crash();
		// A 2-second run pays 2 coins on top of what the first game over saved.
		Assert.Equal(coins + 2, PlayerPrefs.GetInt("coins"));
		Play.Restart();
		Play.StartRun(true);
		Play.Crash(); // under a metre: no coins
		Assert.Equal(coins + 2, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void EachGameOverButtonDoesItsJob ()
	{
		// Rank and MainMenu are tried with ads both on and off. Each case starts from NewPlayer,
		// so no saved state carries over.
		foreach (var button in new[] { new { name = "Rank", level = "Rank", ads = "on" }, new { name = "MainMenu", level = "MainMenu", ads = "on" },
			new { name = "Rank", level = "Rank", ads = "off" }, new { name = "MainMenu", level = "MainMenu", ads = "off" },
			new { name = "FriendScores", level = "FriendScores", ads = "on" }, new { name = "Upgrades", level = "Upgrades", ads = "on" } })
		{
			Play.NewPlayer();
			Play.Run("ads " + button.ads);
			Play.StartRun(true);
			Play.Crash();
			Play.Tap(button.name);
			Assert.Equal(button.level, Application.loadedLevelName);
		}
		Play.NewPlayer();
		Play.StartRun(true);
		Play.Crash();
		Assert.Contains("OpenURL: http://game-site.example/", Play.Tap("Rate"));
		Assert.Contains("Chartboost: more apps shown", Play.Tap("MoreApps"));
		// A second tap must show more apps again.
		Assert.Contains("Chartboost: more apps shown", Play.Tap("MoreApps"));
		// The Loading text is up 9.5 s after the tap and gone 0.6 s later.
		Assert.Contains("text Loading: Loading...", Play.Run("wait 9.5", "show"));
		Assert.DoesNotContain("Loading", Play.Run("wait 0.6", "show"));
		Assert.Contains("Application.Quit", Play.Tap("Exit"));
	}
}
