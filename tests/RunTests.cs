/*
 * Checks the run itself: metres counted from the first tap, distance achievements saved and shown
 * once, recycling of level parts and obstacles ahead of the player, the camera's offset, and a
 * first-run crash. Obstacles are moved or switched off directly so that what happens on the path
 * is known.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	[Fact]
	public void MetresGrowFromTheFirstTapAndEachDistanceAchievementUnlocksOnce ()
	{
		Play.NewPlayer();
		// Achievement 5 is saved as already held, so the run may only append 4.
		PlayerPrefs.SetString("Achievements", "2,5");
		Play.Tap("Play");
		Assert.Contains("text StartHint: TAP TO START", Play.Run("wait 1", "show"));
		Assert.Contains("text Score: Metres: 0", Play.Run("show"));
		Play.StartRun(true);
		Assert.DoesNotContain("StartHint", Play.Run("show"));
		// About 2.95 s after the first tap the run shows 5 metres, which appends achievement 4.
		Assert.Contains("text Score: Metres: 5", Play.Run("wait 2.95", "show"));
		Assert.Equal("2,5,4", PlayerPrefs.GetString("Achievements"));
		Assert.Contains("ui text AchievementPanel: Ameture", Play.Run("wait 1.1", "show"));
		string later = Play.Run("wait 3", "show");
		Assert.Contains("text Score: Metres: 12", later);
		// By 12 metres the panel has gone and nothing more is saved.
		Assert.DoesNotContain("AchievementPanel", later);
		Assert.Equal("2,5,4", PlayerPrefs.GetString("Achievements"));
	}

	[Fact]
	public void APartFarBehindMovesAheadOfTheOthersAndTheCameraFollows ()
	{
		Play.NewPlayer();
		Play.StartRun(true);
		// Two rocks are the fifth and sixth obstacles passed, in the same frame; two obstacles come back ahead.
		GameObject[] rocks = Play.Obstacles.Where(go => go.name == "Rock(Clone)").Take(2).ToArray();
		GameObject[] others = Play.Obstacles.Except(rocks).ToArray();
		for (int i = 0; i < others.Length; i++)
			others[i].transform.position = new Vector3(i < 4 ? 20 + i : 1000, 1, 0);
		rocks[0].transform.position = new Vector3(30, 1, 0);
		rocks[1].transform.position = new Vector3(30, 1, 0);
		Play.Run("wait 8.5");
		// Exactly two active obstacles are expected beyond x 60 after being moved ahead.
		Assert.Equal(2, Play.Obstacles.Count(go => go.activeSelf && go.transform.position.x > 60));
		Transform player = Play.Runner.transform;
		float[] parts = Engine.objects.Where(go => go.name == "LevelPart(Clone)").Select(go => go.transform.position.x).OrderBy(x => x).ToArray();
		// The part at 18, left far behind, is moved to 78, one spacing of 10 past the part at 68.
		Assert.Equal(new float[] { 28, 38, 48, 58, 68, 78 }, parts);
		Assert.True(player.position.x > 48 && player.position.y < 1.1f);
		// The camera is expected 4 ahead of the player, at height 3 and z -10.
		Assert.Equal(new Vector3(player.position.x + 4, 3, -10), GameObject.Find("Main Camera").transform.position);
	}

	[Fact]
	public void TheFirstObstacleOfTheFirstRunEndsItAndUnlocksAchievementThreeOnce ()
	{
		Play.NewPlayer();
		Play.Tap("Play");
		GameObject first = Play.Obstacles.Single(go => go.tag == "Obstacle1");
		first.transform.position = new Vector3(8, 1, 0);
		Play.Run("tap 400 240", "wait 2");
		Assert.True(Play.Runner.gameOver);
		// The crash stops the player before the obstacle at x 8.
		Assert.True(Play.Runner.transform.position.x < 8);
		Assert.Equal("2,3", PlayerPrefs.GetString("Achievements"));
		// Crashing on the first run uses up achievement 4's availability.
		Assert.Equal(0, PlayerPrefs.GetInt("Ach4available"));
		Play.Restart();
		Assert.False(Play.Runner.gameOver);
		// Once restarted, the first-run obstacle is not laid out again.
		Assert.DoesNotContain(Play.Obstacles, go => go.tag == "Obstacle1");
	}
}
