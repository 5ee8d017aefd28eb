/*
 * Covers the main menu: the achievement table and the seeding of a new player's settings, the
 * buttons and their click sound, the best-score text and the looping music. Each test starts from
 * Play.NewPlayer, which gives a fresh settings file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void AchieveInstantiateRegistersTheTableAndSeedsANewPlayerKeepingSavedValues ()
	{
		Play.NewPlayer();
		// The table is expected to hold exactly the keys 1 to 25, whatever their order.
		Assert.Equal(Enumerable.Range(1, 25), AchieveInstantiate.achievements.Keys.OrderBy(k => k));
		Assert.Equal("Crash immediately during first gameplay", AchieveInstantiate.achievements[3].description);
		// A new player starts with achievement 2 earned and achievement 4 available.
		Assert.Equal("2", PlayerPrefs.GetString("Achievements"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ach4available"));
		Assert.True(PlayerPrefs.HasKey("coins") && PlayerPrefs.HasKey("activeBurst"));
		Assert.Equal("0", PlayerPrefs.GetString("unlockedItems"));

		PlayerPrefs.SetInt("coins", 70);
		PlayerPrefs.SetString("Achievements", "2,4");
		// Reloading the menu must not overwrite keys that are already saved.
		Play.Run("level 0");
		Assert.Equal(70, PlayerPrefs.GetInt("coins"));
		Assert.Equal("2,4", PlayerPrefs.GetString("Achievements"));
	}

	[Fact]
	public void EachMenuButtonPlaysTheClickAndOpensItsLevelAndExitQuits ()
	{
		foreach (var button in new[] { new { name = "Play", level = "DemoLevel" }, new { name = "Achievements", level = "Achievements" },
			new { name = "Rank", level = "Rank" }, new { name = "Friends", level = "FriendScores" } })
		{
			Play.NewPlayer();
			AudioSource sound = GameObject.Find("MainMenu").GetComponent<AudioSource>();
			Play.Tap(button.name);
			Assert.Equal(button.level, Application.loadedLevelName);
			Assert.True(sound.isPlaying && sound.clip.name == "click");
		}
		Play.NewPlayer();
		// A tap away from every button must leave the menu loaded and must not quit.
		Play.Run("tap 10 10");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(Engine.quit);
		Assert.Contains("Application.Quit", Play.Tap("Exit"));
	}

	[Fact]
	public void BestScoreShowsOnlyWhenASavedScoreIsAboveZero ()
	{
		Play.NewPlayer();
		Assert.DoesNotContain("text Score", Play.Run("show"));
		PlayerPrefs.SetFloat("Score", 12.4f);
		// A best of 12.4 is shown as the whole number 12.
		Assert.Contains("text Score: Best Score: 12", Play.Run("level 0", "show"));
	}

	[Fact]
	public void BackgroundMusicLoopsAcrossLevelsWithoutASecondOne ()
	{
		Play.NewPlayer();
		Play.Tap("Play");
		Assert.Equal("music", Assert.Single(Music()).clip.name);
		Play.Run("level 0");
		// Going back to the menu must not start a second looping music source.
		Assert.Single(Music());
	}

	static AudioSource[] Music ()
	{
		// The implicit bool of Object skips both missing and destroyed sources.
		return Engine.objects.Select(go => go.GetComponent<AudioSource>()).Where(a => a && a.isPlaying && a.loop).ToArray();
	}
}
