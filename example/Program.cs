// The start: does the host's part for the game (Unity is not here). It opens level 0 and reads
// typed commands, one a line; see README.md.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

public static class Host
{
	public static void Main (string[] args)
	{
		Start(args.Length == 2 ? int.Parse(args[0]) : 800, args.Length == 2 ? int.Parse(args[1]) : 480);
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) {}
	}

	public static void Start (int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		Engine.sceneBuilder = Levels.Build;
		Open(0);
	}

	// The level is built at the end of the first frame; the second runs its Start and first Update.
	static void Open (int level)
	{
		Application.LoadLevel(level);
		Frame();
		Frame();
	}

	static void Frame ()
	{
		Engine.Frame();
		Input.touches = new Touch[0];
		Input.keysDown.Clear();
	}

	static void Touch (TouchPhase phase, float x, float y, float dy)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(0, dy), deltaTime = Engine.frameTime } };
		Frame();
	}

	// Carries out one command; false once the program is to end.
	public static bool Run (string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0).ToArray();
		switch (w.Length == 0 ? "" : w[0])
		{
		case "tap":
			Touch(TouchPhase.Began, n[0], n[1], 0);
			Touch(TouchPhase.Ended, n[0], n[1], 0);
			break;
		case "drag": // over five frames, lifted while moving
			Touch(TouchPhase.Began, n[0], n[1], 0);
			for (int i = 1; i <= 5; i++)
				Touch(i < 5 ? TouchPhase.Moved : TouchPhase.Ended, n[0], n[1] + n[2] * i / 5, n[2] / 5);
			break;
		case "key":
			Input.keysDown.Add(w[1]);
			Frame();
			break;
		case "wait":
			for (int i = 0; i < Math.Round(n[0] / Engine.frameTime); i++)
				Frame();
			break;
		case "level":
			Open((int)n[0]);
			break;
		case "nofill":
		case "fill":
			Chartboost.noFill = w.Length == 1 || w[1] == "chartboost" ? w[0] == "nofill" : Chartboost.noFill;
			AdRequest.noFill = w.Length == 1 || w[1] == "admob" ? w[0] == "nofill" : AdRequest.noFill;
			break;
		case "ads":
			Levels.adsEnabled = w.Length == 1 || w[1] != "off";
			break;
		case "gizmos":
			Engine.DrawGizmos().ForEach(Console.WriteLine);
			break;
		case "show":
			Show();
			break;
		case "prefs":
			Console.Write(File.Exists(PlayerPrefs.path) ? File.ReadAllText(PlayerPrefs.path) : "");
			break;
		case "quit":
			return false;
		case "":
			break;
		default:
			Console.WriteLine("commands: tap X Y, drag X Y DY, key K, wait S, level N, nofill/fill [chartboost|admob], ads on|off, gizmos, show, prefs, quit");
			break;
		}
		if (Engine.quit)
			Console.WriteLine("Application.Quit");
		return !Engine.quit;
	}

	static void Show ()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (GameObject go in Engine.objects.Where(go => go.activeSelf))
		{
			GUIText text = go.GetComponent<GUIText>();
			GUITexture texture = go.GetComponent<GUITexture>();
			UnityEngine.UI.Text uiText = go.GetComponent<UnityEngine.UI.Text>();
			AudioSource audio = go.GetComponent<AudioSource>();
			if (text && text.enabled)
				Console.WriteLine("text " + go.name + ": " + text.text + "  [font " + text.fontSize + ", scale " + go.transform.localScale + "]");
			if (texture && texture.enabled)
				Console.WriteLine("button " + go.name + ": " + texture.texture.name + " at " + texture.GetScreenRect());
			if (uiText)
				Console.WriteLine("ui text " + go.name + ": " + uiText.text);
			if (audio && audio.isPlaying)
				Console.WriteLine("audio " + go.name + ": " + audio.clip.name + (audio.loop ? " (loop)" : ""));
		}
		GUI.drawn.ForEach(Console.WriteLine);
		GoogleMobileAdsCustomScript admob = UnityEngine.Object.FindObjectOfType<GoogleMobileAdsCustomScript>();
		if (admob && admob.bannerView != null)
			Console.WriteLine("banner " + (admob.bannerView.showing ? "shown" : "hidden"));
		int facebooks = Engine.objects.Sum(go => go.GetComponents<Facebook.IOSFacebook>().Length);
		if (facebooks > 0)
			Console.WriteLine("IOSFacebook components: " + facebooks);
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (player)
		{
			Console.WriteLine("player at " + player.transform.position + ", camera at " + GameObject.Find("Main Camera").transform.position);
			Console.WriteLine("level parts at x " + Xs(go => go.name == "LevelPart(Clone)", false));
			Console.WriteLine("obstacles at x " + Xs(go => go.tag.StartsWith("Obstacle"), true));
			Console.WriteLine("bursts " + string.Join(", ", Engine.objects.Where(go => go.name.EndsWith("Burst(Clone)")).Select(go => go.name)));
		}
	}

	static string Xs (Func<GameObject, bool> which, bool named)
	{
		return string.Join(", ", Engine.objects.Where(go => go.activeSelf && which(go)).Select(go => (named ? go.name.Replace("(Clone)", " ") : "") + go.transform.position.x.ToString("0.0", CultureInfo.InvariantCulture)));
	}
}
