/*
 * Checks the menu scene by calling its button handlers, running frames, and then reading which
 * named objects are active and what the preferences hold. Array slots are named with their index,
 * as in "UnlockedArray[0]", the way Scenes fills array fields. Calls made before any frame has run
 * come ahead of Start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu, scene 0.</summary>
public class MenuTests : PlayerTest
{
	/// <summary>
	/// These are the six menu panels; each check expects only one of them to be active.
	/// </summary>
	static readonly string[] Panels = { "Main_Menu", "Map_Menu", "Store_Menu", "NG_Menu", "Exit_Menu", "Set_Menu" };
	static readonly string[] DesertSlots = Enumerable.Range(0, 7).Select(i => "UnlockedArray[" + i + "]").ToArray();

	[Fact]
	public void StartUpSetsCheckpointsCoinsMainPanelMusicAndAds()
	{
		// After the first frame, when Start runs, both checkpoints read 1 and the coins read 0.
		Run("frames 1");
		Assert.Equal(new[] { 1, 1, 0 }, new[] { PlayerPrefs.GetInt("CheckPointDesert"), PlayerPrefs.GetInt("CheckPointSafari"), PlayerPrefs.GetInt("TotalCoins") });
		Assert.Equal(new[] { "Main_Menu" }, ActiveOf(Panels));
		Assert.True(Find<AudioSource>().isPlaying && !AudioListener.pause);
		Assert.Contains("[ads] banner", output.ToString());
		Assert.Contains("[ads] AdMob interstitial", output.ToString());

		// Coins saved before a restart show up in the Coins label.
		PlayerPrefs.SetInt("TotalCoins", 35);
		Restart();
		Run("frames 1");
		Assert.Equal("35", Engine.objects.Single(o => o.name == "Coins").GetComponent<Text>().text);
	}

	[Fact]
	public void EachButtonShowsItsOwnPanelAloneAndMenuGoesBack()
	{
		Run("frames 1");
		foreach (var (button, panel) in new[] { ("Play", "Map_Menu"), ("Store", "Store_Menu"), ("NewGames", "NG_Menu"), ("Settings", "Set_Menu"), ("Exit", "Exit_Menu") })
		{
			Run("call " + button);
			Assert.Equal(new[] { panel }, ActiveOf(Panels));
		}
		// Menu hides the level menus that Map1 and Map2 opened, along with the panels.
		Run("call Map1", "call Map2", "call Menu");
		Assert.Equal(new[] { "Main_Menu" }, ActiveOf(Panels.Append("DesertLevelMenu").Append("SafariLevelMenu").ToArray()));
	}

	/// <summary>
	/// Checkpoint 7 keeps map 2 and the bonus levels locked; checkpoint 8 opens them.
	/// </summary>
	[Theory]
	[InlineData(7, false)]
	[InlineData(8, true)]
	public void MapOpensMap2AndTheBonusLevelsFromCheckpoint8(int checkpoint, bool open)
	{
		PlayerPrefs.SetInt("CheckPointDesert", checkpoint);
		PlayerPrefs.SetInt("CheckPointSafari", checkpoint);
		Run("call Map");
		Assert.Equal(open, Active("Map2Unlocked"));
		Assert.Equal(!open, Active("Map2Locked"));
		Assert.Equal(open ? new[] { "BonusLevelsUn[0]", "BonusLevelsUn[1]" } : new[] { "BonusLevelsL[0]", "BonusLevelsL[1]" },
			ActiveOf("BonusLevelsL[0]", "BonusLevelsL[1]", "BonusLevelsUn[0]", "BonusLevelsUn[1]"));
	}

	[Fact]
	public void MapsOpenTheLevelGridByCheckpointAndSaveTheChoice()
	{
		// Checkpoint 4 opens slots 0 to 2 and locks slots 3 to 6, so checkpoint n opens n - 1
		// slots; checkpoint 1 opens none, and checkpoint 9 opens all seven.
		PlayerPrefs.SetInt("CheckPointDesert", 4);
		Run("call Map1");
		Assert.Equal(DesertSlots.Take(3), ActiveOf(DesertSlots));
		Assert.Equal(new[] { "LockedArray[3]", "LockedArray[4]", "LockedArray[5]", "LockedArray[6]" }, ActiveOf(Enumerable.Range(0, 7).Select(i => "LockedArray[" + i + "]").ToArray()));
		Assert.Equal(("Desert", 1), (PlayerPrefs.GetString("MapName"), PlayerPrefs.GetInt("Environment")));
		// The loading panel is up at 85 frames (2.83 s) and down at 91 frames (3.03 s).
		Run("frames 85");
		Assert.True(Active("ShowLoading"));
		Run("frames 6");
		Assert.False(Active("ShowLoading"));

		PlayerPrefs.SetInt("CheckPointDesert", 1);
		Run("call Map1");
		Assert.Empty(ActiveOf(DesertSlots));

		PlayerPrefs.SetInt("CheckPointSafari", 9);
		Run("call Map2");
		Assert.Equal(7, ActiveOf(Enumerable.Range(0, 7).Select(i => "UnlockedArrays[" + i + "]").ToArray()).Length);
		Assert.Equal(("Safari", 2), (PlayerPrefs.GetString("MapName"), PlayerPrefs.GetInt("Environment")));
	}

	[Theory]
	[InlineData("Desert", 2)]
	[InlineData("Safari", 1)]
	public void AnOpenStageLoadsItsSceneAtThatWaveAfterTwoSeconds(string map, int scene)
	{
		PlayerPrefs.SetInt("CheckPoint" + map, 3);
		// Desert stages load scene 2, and Safari stages load scene 1.
		Run(map == "Desert" ? "call Map1" : "call Map2", "call CheckLevel B3");
		Assert.Equal(3, PlayerPrefs.GetInt("WavePoints"));
		Assert.False(Active("levelMenu1"));
		Assert.True(Active("loadingScreen"));
		// 55 frames (1.83 s) and 65 frames (2.17 s) fall on either side of the two-second wait.
		Run("frames 55");
		Assert.Equal(0, Application.loadedLevel);
		Run("frames 10");
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void ALockedStageShowsTheNoticeForTwoSecondsAndOtherLabelsDoNothing()
	{
		// ShowMessage is the locked-stage notice that Scenes gives the level menu; it hides within
		// 62 frames (2.07 s).
		Run("call Map2", "call CheckLevel B4");
		Assert.True(Active("ShowMessage"));
		Run("frames 62");
		Assert.False(Active("ShowMessage"));

		// B9 leads to no load, no notice, no loading screen and no wave.
		Run("call CheckLevel B9", "frames 70");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Active("ShowMessage") || Active("loadingScreen"));
		Assert.Equal(0, PlayerPrefs.GetInt("WavePoints"));
	}

	[Theory]
	[InlineData("Map3", 9)]
	[InlineData("Map4", 10)]
	public void BonusLevelsLoadSafariWithoutAnimalsOrJeep(string button, int wave)
	{
		// The load happens at the end of the first frame, and the frames after it draw the bonus
		// wave's 60 s clock and its 4 targets.
		Run("call " + button, "frames 3");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(wave, PlayerPrefs.GetInt("WavePoints"));
		Assert.True(Active("wavePoint" + wave));
		Assert.False(Active("RandomAnimals") || Active("JeepPlayer"));
		Assert.Contains("\"01:00\"", Drawn());
		Assert.Contains("\"0/4\"", Drawn());
	}

	[Fact]
	public void SoundTurnsPauseIconsAndSavedChoiceOver()
	{
		// Each call flips the pause, the icons and the saved value between 0 and 1.
		Run("call Sound");
		Assert.True(AudioListener.pause);
		Assert.Equal(new[] { "SoundOut" }, ActiveOf("SoundIn", "SoundOut"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Run("call Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal(new[] { "SoundIn" }, ActiveOf("SoundIn", "SoundOut"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void ASavedSoundOffStartsSilent()
	{
		// Sound saved as off before the restart keeps the new menu silent.
		Run("call Sound");
		Restart();
		Assert.True(AudioListener.pause);
		Assert.False(Find<AudioSource>().isPlaying);
		Assert.Equal(new[] { "SoundOut" }, ActiveOf("SoundIn", "SoundOut"));
	}

	[Fact]
	public void StoreStepsThroughThreeEntriesAndNoFurther()
	{
		// Store_Object[0] is the entry active at build; Next and Previous stop at the ends.
		var entries = new[] { "Store_Object[0]", "Store_Object[1]", "Store_Object[2]" };
		Run("call Next", "call Next", "call Next");
		Assert.Equal(new[] { "Store_Object[2]" }, ActiveOf(entries));
		Run("call Previous", "call Previous", "call Previous");
		Assert.Equal(new[] { "Store_Object[0]" }, ActiveOf(entries));
	}

	[Fact]
	public void SensitivityKeepsTheSliderValue()
	{
		// The call command moves the slider wired to AdjSenstivity to 0.4 before invoking it.
		Run("call AdjSenstivity 0.4");
		Assert.Equal(0.4f, MyMenu.stValue);
	}

	[Fact]
	public void EscapeOpensExitWithAVideoAdAndTheExitButtonsHandOn()
	{
		Run("frames 1", "key Escape");
		Assert.Equal(new[] { "Exit_Menu" }, ActiveOf(Panels));
		Assert.True(CallUnityAd.isUnityads);
		Run("key Escape");
		Assert.Equal(new[] { "Main_Menu" }, ActiveOf(Panels));
		// With the Desert menu and a locked notice open, Escape shows Exit_Menu alone.
		Run("call Map1", "call CheckLevel B2", "key Escape");
		Assert.Equal(new[] { "Exit_Menu" }, ActiveOf(Panels.Concat(new[] { "ShowMessage", "DesertLevelMenu" }).ToArray()));

		// Rate, More and Share are checked through the lines they print.
		Run("call Rate", "call More", "call Share");
		Assert.Contains("[Application.OpenURL] https://play.google.com/store/apps/details?id=com.weltafen.hunting.animals.with.sniper", output.ToString());
		Assert.Contains("[Application.OpenURL] https://play.google.com/store/apps/developer?id=Sample+Developer", output.ToString());
		Assert.Contains("[share] Hunting Animals With Sniper https://play.google.com/store/apps/details?id=com.jalvolix.adventure.bird.hunting", output.ToString());
		// Both close, and ExitYes after a restart, end the loop through Engine.quit.
		Run("call close");
		Assert.True(Engine.quit);
		Restart();
		Run("call ExitYes");
		Assert.True(Engine.quit);
	}
}
