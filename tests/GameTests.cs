/*
 * Plays scenes 1 and 2 through the player's text commands, then checks the preferences, the scene
 * objects and the last drawn frame that the game scripts leave. A frame is 1/30 s, so 30 frames
 * make a second. A level change asked for in a frame happens at the end of that frame, so a
 * further frame runs before anything the new scene draws is checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game, scenes 1 and 2.</summary>
public class GameTests : PlayerTest
{
	// Button centres at 1280x720.
	const string PauseButton = "click 1180 60", ResumeButton = "click 300 450", PausedRestart = "click 650 450", PausedMainMenu = "click 950 450";
	/// <summary>
	/// A click command sets the click and runs one frame, so the button under these 1280x720 points
	/// fires at once.
	/// </summary>
	const string NextButton = "click 300 550", CompleteRestart = "click 650 550", CompleteMainMenu = "click 950 550";
	const string GameOverRestart = "click 550 550", GameOverMainMenu = "click 820 550";

	static string[] WavePoints() { return Enumerable.Range(1, 10).Select(i => "wavePoint" + i).ToArray(); }

	/// <summary>
	/// 30 held frames (1 s) give z = 3, which is 0.1 a frame; 15 frames of LeftArrow give x = -1.5,
	/// and the release frames and idle frames move nothing.
	/// </summary>
	[Fact]
	public void ArrowKeysMoveThePlayerBySpeedTimesFrameTime()
	{
		Enter("Desert", 1);
		var player = Find<SimpleController>().transform;
		Run("hold UpArrow 30");
		Assert.Equal(3f, player.position.z, 3);
		Run("hold LeftArrow 15", "frames 10");
		Assert.Equal(-1.5f, player.position.x, 3);
		Assert.Equal(3f, player.position.z, 3);
	}

	[Fact]
	public void StartResetsCoinsEarnedAndEachWaveSetsItsTimeTargetsAndSpawnPoint()
	{
		PlayerPrefs.SetInt("CoinsEarned", 5);
		Enter("Desert", 1);
		Assert.Equal(0, PlayerPrefs.GetInt("CoinsEarned"));
		// Each pair is a wave's seconds and its targets; the clock shows 100 s as "01:40", that is
		// 100 / 60 = 1 and 100 % 60 = 40.
		var waves = new[] { (100, 6), (100, 6), (80, 5), (100, 6), (100, 8), (110, 11), (110, 14), (110, 17), (60, 4), (60, 4) };
		for (var wave = 1; wave <= 10; wave++)
		{
			PlayerPrefs.SetInt("WavePoints", wave);
			Application.LoadLevel(2);
			Run("frames 3");
			var (seconds, targets) = waves[wave - 1];
			Assert.Contains($"\"{seconds / 60:00}:{seconds % 60:00}\"", Drawn());
			Assert.Contains($"\"0/{targets}\"", Drawn());
			Assert.Equal(new[] { "wavePoint" + wave }, ActiveOf(WavePoints()));
		}
	}

	/// <summary>
	/// Ammo and coins: (0, 20) gives 10, (0, 21) stays 0, and (3, 0) stays 3.
	/// </summary>
	[Theory]
	[InlineData(0, 20, 10)]
	[InlineData(0, 21, 0)]
	[InlineData(3, 0, 3)]
	public void FreeAmmoOnlyWhenOutOfAmmoWithTwentyCoinsOrFewer(int ammo, int coins, int expected)
	{
		PlayerPrefs.SetInt("TotalAmmo", ammo);
		PlayerPrefs.SetInt("TotalCoins", coins);
		Enter("Desert", 1);
		Assert.Equal(expected, PlayerPrefs.GetInt("TotalAmmo"));
	}

	[Fact]
	public void TheCountdownEndsInGameOverWhoseButtonsRestartOrLeave()
	{
		Enter("Desert", 1);
		// 3000 frames are 100 s, the whole of wave 1's clock.
		Run("frames 3000");
		Assert.True(ScoreManager.isGameOver);
		Assert.Contains("[Dialogs/LevelFailed-BG]", Drawn());
		Assert.Contains("\"00:00\"", Drawn());
		Run(GameOverRestart, "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(ScoreManager.isGameOver);
		Assert.Contains("\"01:40\"", Drawn());
		Run("frames 3000", GameOverMainMenu);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AfterGameOverTheMenuTimersRunAndALevelLoads()
	{
		Enter("Desert", 1);
		// 91 frames (3.03 s) outlast the loading panel, and 65 frames (2.17 s) outlast the
		// two-second wait before the stage loads.
		Run("frames 3000", GameOverMainMenu, "call Play", "call Map", "call Map1", "frames 91");
		Assert.False(Active("ShowLoading"));
		Run("call CheckLevel B1", "frames 65");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void PauseFreezesTheClockAndItsButtonsResumeRestartOrLeave()
	{
		Enter("Safari", 1);
		Run("key Escape");
		Assert.True(ScoreManager.isPause && CallUnityAd.isUnityads);
		Assert.Contains("[Dialogs/Paused]", Drawn());
		// GUI.drawn is cleared and refilled every frame, so a copy is kept for the comparison; the
		// copy still matches after 90 paused frames.
		var clock = GUI.drawn.ToArray();
		Run("frames 90");
		Assert.Equal(clock, GUI.drawn);
		Run(ResumeButton);
		Assert.False(ScoreManager.isPause);
		Run(PauseButton);
		Assert.True(ScoreManager.isPause);
		var manager = Find<ScoreManager>();
		Run(PausedRestart, "frames 1");
		// A load builds new objects, so a different instance shows that the scene was rebuilt.
		Assert.NotSame(manager, Find<ScoreManager>());
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(ScoreManager.isPause);
		Run(PauseButton, PausedMainMenu);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory]
	[InlineData("Desert", 3, 3, 4)]
	[InlineData("Safari", 3, 3, 4)]
	[InlineData("Desert", 2, 3, 3)]
	public void ClearingTheCheckpointWaveMovesItOnOnce(string map, int stage, int checkpoint, int expected)
	{
		PlayerPrefs.SetInt("CheckPoint" + map, checkpoint);
		Enter(map, stage);
		// Stage 3 at checkpoint 3 moves the checkpoint to 4, while stage 2 leaves it at 3.
		Run("set Targets " + ScoreManager.TotalTargets, "frames 5");
		Assert.Equal(expected, PlayerPrefs.GetInt("CheckPoint" + map));
	}

	[Fact]
	public void LevelCompleteShowsTheResultsAndNextOrGMovesToTheNextWave()
	{
		PlayerPrefs.SetInt("TotalCoins", 40);
		Enter("Desert", 1);
		// 6 hits out of 8 shots give 75%.
		Run("set BulletsFired 8", "set TargetsHit 6", "set Points 30", "set isLevelComplete true", "frames 1");
		Assert.Contains("[Dialogs/LevelComplete]", Drawn());
		Assert.Contains("\"Accuracy : 75%\" \"Coins Earned :30\" \"Total Coins : 40\"", Drawn());
		Run(NextButton, "frames 1");
		Assert.Equal(2, PlayerPrefs.GetInt("WavePoints"));
		Assert.False(ScoreManager.isLevelComplete);
		Assert.Equal(new[] { "wavePoint2" }, ActiveOf(WavePoints()));
		Run("set isLevelComplete true", "key G", "frames 1");
		Assert.Equal(3, PlayerPrefs.GetInt("WavePoints"));
		Assert.Equal(5, ScoreManager.TotalTargets);

		// From wave 8, neither Next nor G moves the wave past 8.
		PlayerPrefs.SetInt("WavePoints", 8);
		Run("set isLevelComplete true", NextButton, "key G");
		Assert.Equal(8, PlayerPrefs.GetInt("WavePoints"));
		var manager = Find<ScoreManager>();
		Run(CompleteRestart, "frames 1");
		Assert.NotSame(manager, Find<ScoreManager>());
		Assert.Equal(new[] { "wavePoint8" }, ActiveOf(WavePoints()));
		Run("set isLevelComplete true", CompleteMainMenu);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheNewWaveBannerShowsForThreeSecondsFromWhenItIsRaised()
	{
		Enter("Desert", 1);
		// The banner is raised 2 s into the scene; it still shows about 2.7 s after G and is gone
		// by about 3.1 s, so its three seconds count from when it is raised.
		Run("frames 60", "set isLevelComplete true", "key G", "frames 80");
		Assert.Contains("\" New Wave!\"", Drawn());
		Run("frames 10");
		Assert.DoesNotContain("\" New Wave!\"", Drawn());
	}

	[Fact]
	public void TheHKeyRunsTheNextWavesSetup()
	{
		PlayerPrefs.SetInt("CheckPointDesert", 2);
		Enter("Desert", 2);
		// Wave 3's clock is 80 s, shown as "01:20".
		Run("frames 60", "key H", "frames 2");
		Assert.Equal(3, PlayerPrefs.GetInt("WavePoints"));
		Assert.Equal(new[] { "wavePoint3" }, ActiveOf(WavePoints()));
		Assert.Contains("\"01:20\" \" New Wave!\"", Drawn());
	}

	[Fact]
	public void AddScoreAddsPointsToTheTotalKeepsTheBestDistanceAndShowsItForThreeSeconds()
	{
		Enter("Desert", 1);
		// BestDistance keeps 120.5 over the later 80; the label outlasts 86 frames but not 92,
		// which is about 3 s.
		Run("set Points 25", "call AddScore 10 120.5", "call AddScore 10 80", "frames 1");
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(120.5f, Find<ScoreManager>().BestDistance);
		Assert.Contains("\"80 M.\n+10\"", Drawn());
		Run("frames 85");
		Assert.Contains("\"80 M.\n+10\"", Drawn());
		Run("frames 6");
		Assert.DoesNotContain("M.", Drawn());
	}
}
