using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The tests share the engine's static state (PlayerPrefs, the achievement table, BGmusic's flag).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's typed commands, as a player does.
static class Play
{
	// A new player (no saved settings) at the main menu, ads on and filling.
	public static void NewPlayer ()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Engine.quit = Chartboost.noFill = AdRequest.noFill = false;
		Host.Run("ads on");
		Host.Start(800, 480);
	}

	// Runs the commands and gives what they printed.
	public static string Run (params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands)
				Host.Run(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// Taps the middle of the GUITexture named so.
	public static string Tap (string name)
	{
		Rect r = GameObject.Find(name).GetComponent<GUITexture>().GetScreenRect();
		return Run(FormattableString.Invariant($"tap {r.x + r.width / 2} {r.y + r.height / 2}"));
	}

	public static RunController Runner { get { return GameObject.FindGameObjectWithTag("Player").GetComponent<RunController>(); } }

	public static GameObject[] Obstacles { get { return Engine.objects.Where(go => go.tag.StartsWith("Obstacle")).ToArray(); } }

	// From the menu into the run, with its first tap; the obstacles are taken off the path if asked.
	public static void StartRun (bool clearPath)
	{
		if (Application.loadedLevelName != "DemoLevel")
			Tap("Play");
		if (clearPath)
			foreach (GameObject obstacle in Obstacles)
				obstacle.SetActive(false);
		Run("tap 400 240");
	}

	// Ends the run on an obstacle put just ahead of the player.
	public static string Crash ()
	{
		Obstacles[0].SetActive(true);
		Obstacles[0].transform.position = new Vector3(Runner.transform.position.x + 1.5f, 1, 0);
		return Run("wait 0.5");
	}

	public static string Restart ()
	{
		return Tap("Restart") + Run("wait 0.2");
	}
}
