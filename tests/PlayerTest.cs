using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh, as a new install, with its own preferences file, and reads
/// what the game printed.
/// </summary>
public abstract class PlayerTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	protected PlayerTest()
	{
		Console.SetOut(output);
		ScoreManager.isPauseAds = ScoreManager.isLevelCompAds = ScoreManager.isGameOverAds = true;
		ScoreManager.showNextWave = false;
		CallUnityAd.isUnityads = false;
		Player.Start(prefs);
	}

	public void Dispose() { File.Delete(prefs); }

	/// <summary>Quits and starts the game again on the same preferences.</summary>
	protected void Restart()
	{
		PlayerPrefs.Save();
		Player.Start(prefs);
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Player.Run(command);
	}

	/// <summary>From the menu, picks a stage of the map and plays until the game scene runs.</summary>
	protected static void Enter(string map, int stage)
	{
		Run(map == "Desert" ? "call Map1" : "call Map2", "call CheckLevel B" + stage, "frames 65");
	}

	protected static bool Active(string name) { return Engine.objects.Single(o => o.name == name).activeSelf; }
	protected static string[] ActiveOf(params string[] names) { return names.Where(Active).ToArray(); }
	protected static T Find<T>() where T : Component { return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null); }
	protected static string Drawn() { return string.Join(" ", GUI.drawn); }
}
