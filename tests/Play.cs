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
	// A new player (no saved settings) at the main menu, ads filling.
	public static void NewPlayer ()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Engine.quit = Chartboost.noFill = AdRequest.noFill = false;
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
}
