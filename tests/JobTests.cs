/*
 * Drives the host's scenes and commands as a player would, then reads back what the stubbed engine
 * keeps: which objects are active, transforms, Button and Text components, PlayerPrefs, the
 * scripts' static fields and the printed console. Each test begins with Host.Load, which destroys
 * every object left by the test before. The constructor resets the static state the scripts share.
 * Tests run one at a time because all of that state is static.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The scripts keep static state: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>One test for each thing the scripts do, through the example's scenes and commands, then the rules they rest on.</summary>
public class JobTests {
	/// <summary>
	/// Debug.Log writes to Console, so ad messages and opened URLs printed by scripts land here
	/// too.
	/// </summary>
	readonly StringWriter printed = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for each test, so each test's captured output starts empty.
	/// </summary>
	public JobTests () {
		Console.SetOut (printed);
		// PlayerPrefs live only in memory, so clearing them is what a fresh install looks like.
		PlayerPrefs.DeleteAll ();
		LevelManager.NextButtonPressed = false;
		VehicleSelect.iD = 0;
		EasyJoystick.FootStepSounds = false;
		ModeSelection.ModeNumber = 0;
		Levels_.LevelNum = 1;
	}

	static void Run (params string[] lines) {
		foreach (var line in lines) Host.Run (line);
	}
	/// <summary>
	/// Host.Find also sees inactive objects, so this reads hidden ones too; a name that matches no
	/// object throws instead of returning false.
	/// </summary>
	static bool Shown (string name) => Host.Find (name).activeSelf;
	/// <summary>
	/// Single fails on zero or several matches; a component takes its object's name when added, so
	/// the name picks out one object.
	/// </summary>
	static T Find<T> (string name) where T : Component => Object.FindObjectsOfType<T> (true).Single (c => c.name == name);
	/// <summary>
	/// Only x is read; the scale tweens checked here are taken to grow all axes alike.
	/// </summary>
	static float Scale (string name) => Host.Find (name).transform.localScale.x;

	[Fact]
	public void MainMenuSavesFirstRunAndOpensLevelOne () {
		Host.Load ("Garage");
		Assert.Equal (1, PlayerPrefs.GetInt ("_levels"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Active_Levels"));
		Assert.True (Find<Button> ("_lvlbtn[0]").interactable);
		Assert.False (Shown ("_levelLck[0]"));
		Assert.False (Find<Button> ("_lvlbtn[1]").interactable);
		Assert.True (Shown ("_levelLck[1]"));
		Assert.True (Shown ("MainMenu"));
		// 0.5 seconds is 25 frames of 0.02.
		Run ("wait 0.5");
		Assert.Equal (1.09f, Scale ("Title"), 2);
		Assert.Equal (1.09f, Scale ("Back"), 2);
		Run ("wait 0.3");
		Assert.Equal (1.2f, Scale ("Play"), 2);
	}

	[Fact]
	public void PlayAndBackSwapCarSelectAndMainMenu () {
		Host.Load ("Garage");
		Run ("PlayButton");
		Assert.True (Shown ("Carselect"));
		Assert.False (Shown ("MainMenu"));
		Assert.True (Shown ("ClickButtonSound"));
		Run ("wait 1.1");
		Assert.False (Shown ("ClickButtonSound"));
		Run ("BackButton");
		Assert.False (Shown ("Carselect"));
		Assert.True (Shown ("MainMenu"));
		Assert.True (Shown ("ClickButtonSound"));
	}

	[Fact]
	public void EachCarShowsItsPriceTagAlone () {
		Host.Load ("Garage");
		var tags = new[] { "_300", "_500", "_700" };
		for (int car = 3; car >= 0; car--) {
			// Two frames (0.04 / 0.02) pass before the tags are checked.
			Run ("vehicleButtonListener " + car, "wait 0.04");
			// For car 2 the expected set is tags where i == 1, that is only "_500"; for car 0 it
			// is empty, so no price tag may show.
			Assert.Equal (tags.Where ((tag, i) => i == car - 1), tags.Where (Shown));
		}
	}

	[Fact]
	public void StartOpensModesAndNextOpensLevels () {
		Host.Load ("Garage");
		Run ("PlayButton", "StartButton");
		Assert.False (Shown ("Carselect"));
		Assert.False (Shown ("CareerMode"));
		Assert.True (Shown ("Modeselection_1"));
		// Each 1.1-second wait outlasts the one-second click sound, so the next click starts from
		// a hidden sound.
		Run ("wait 1.1", "PlayButton", "wait 1.1", "NextButton");
		Assert.False (Shown ("Carselect"));
		Assert.True (Shown ("LevelSelect"));
		Assert.True (Shown ("ClickButtonSound"));
	}

	[Fact]
	public void FreeRideSetsModeAndLoadsItsScene () {
		// Rain and Night both expect mode 5 and differ only in the scene they load.
		foreach (var (button, mode, scene) in new[] { ("Day", 2, "off-Road_Day"), ("Snow", 3, "off-Road_Day"), ("Steam", 4, "off-Road_Day"), ("Rain", 5, "off-Road_Day"), ("Night", 5, "Off-Road_Night") }) {
			Host.Load ("Garage");
			Run (button);
			Assert.Equal (mode, ModeSelection.ModeNumber);
			Assert.Equal (scene, Host.Scene);
		}
	}

	[Fact]
	public void LevelButtonSavesItsIndex () {
		Host.Load ("Garage");
		Run ("levelButtonListner 4");
		Assert.Equal (4, PlayerPrefs.GetInt ("_levels"));
		Assert.Equal (5, LevelManager.LevelNumberOnNextButton);
	}

	[Fact]
	public void LevelShowsLoadingScreenAndAdThenLoadsGameplay () {
		// Indexed by level - 1: Level1 expects mode 3 and Level20 expects mode 2.
		var modes = new[] { 3, 2, 4, 5, 3, 4, 5, 2, 3, 3, 5, 4, 2, 5, 3, 2, 4, 5, 3, 2 };
		for (int level = 1; level <= 20; level++) {
			Host.Load ("Garage");
			Run ("NextButton", "Level" + level);
			Assert.Equal (modes[level - 1], ModeSelection.ModeNumber);
			Assert.Equal (level, Levels_.LevelNum);
			Assert.True (Shown ("Loadingscreen"));
			Assert.False (Shown ("LevelSelect"));
		}
		Assert.Contains ("ads: interstitial shown", printed.ToString ());
		// Together with the next wait, the scene must change after more than 2.9 seconds and by
		// 3.0; Host.Run reloads whenever loadedLevelName changed.
		Run ("wait 2.9");
		Assert.Equal ("Garage", Host.Scene);
		Run ("wait 0.1");
		Assert.Equal ("Offroad Drift", Host.Scene);
	}

	[Fact]
	public void GameplayShowsOnlyTheChosenLevel () {
		Levels_.LevelNum = 5;
		Host.Load ("Offroad Drift");
		Run ("wait 0.02");
		// Without the inactive flag only active objects are listed; the level objects get the
		// names levels[0] to levels[19], so LevelNum 5 must leave only levels[4].
		Assert.Equal (new[] { "levels[4]" }, Object.FindObjectsOfType<GameObject> ().Select (g => g.name).Where (n => n.StartsWith ("levels")));
	}

	[Fact]
	public void WeatherFollowsTheMode () {
		// Each tuple is the mode, the skybox index it must pick, and the weather objects left
		// shown.
		foreach (var (mode, sky, kept) in new[] { (2, 3, "Snow Steam Rain"), (3, 0, "Snow"), (4, 1, "Steam"), (5, 2, "Rain") }) {
			ModeSelection.ModeNumber = mode;
			Host.Load ("off-Road_Day");
			Assert.Equal ("skyboxNight[" + sky + "]", RenderSettings.skybox.name);
			Assert.Equal (kept, string.Join (" ", new[] { "Snow", "Steam", "Rain" }.Where (Shown)));
		}
	}

	[Fact]
	public void PickupsRaiseScoreAndFrontAddsSavedCoins () {
		PlayerPrefs.SetInt ("Coins", 100);
		Host.Load ("off-Road_Day");
		// The one-frame wait lets the scripts' Start run before "enter" sends OnTriggerEnter to
		// the object holding detectionOfItems.
		Run ("wait 0.02", "enter Item");
		Assert.Equal (100, detectionOfItems.CoinsDetection);
		Assert.Equal ("2", Find<Text> ("score1").text);
		// Host.Find also searches inactive objects, so null means the picked-up item was
		// destroyed, not just hidden.
		Assert.Null (Host.Find ("Item"));
		Run ("enter Front");
		Assert.Equal ("400", Find<Text> ("coin1").text);
		// The saved coins must survive the scene change, since PlayerPrefs are not cleared by
		// Load.
		Host.Load ("Off-Road_Night");
		Run ("wait 0.02");
		Assert.Equal (400, detectionOfItems.CoinsDetection);
	}

	[Fact]
	public void RouteArrowFacesRouteThenTilts () {
		Host.Load ("off-Road_Day");
		Run ("wait 0.02");
		// The route is at (5, 5, 0) from the arrow: 90 degrees to the right and 45 up, tilted down by 15.
		Assert.Equal ("(330, 90, 0)", Host.Find ("Arrow").transform.eulerAngles.ToString ());
	}

	[Fact]
	public void ObjectiveGivesWayToMap () {
		Host.Load ("off-Road_Day");
		Assert.True (Shown ("oBJECTIVE_"));
		Assert.False (Shown ("Maps_"));
		Run ("ObjectiveDis");
		Assert.False (Shown ("oBJECTIVE_"));
		Assert.True (Shown ("Maps_"));
	}

	[Fact]
	public void MapOffHidesMapAndFootstepsFollowJoystick () {
		Host.Load ("off-Road_Day");
		// MapOff starts hidden by the host, so "on" is what brings its script to life.
		Run ("ObjectiveDis", "on MapOff");
		Assert.False (Shown ("Maps_"));
		Assert.False (Shown ("Bus"));
		Assert.False (Shown ("MobileControls_"));
		Run ("wait 0.02");
		Assert.False (Shown ("FootSounds"));
		// The host only flips the static flag; a frame must pass before FootSounds can follow it.
		Run ("joystick on", "wait 0.02");
		Assert.True (Shown ("FootSounds"));
	}

	[Fact]
	public void PopUpCloses () {
		Host.Load ("Garage");
		Assert.True (Shown ("PopUp_1"));
		Run ("PopUpOff");
		Assert.False (Shown ("PopUp_1"));
	}

	[Fact]
	public void NextLevelReturnsToLevelListOnce () {
		Host.Load ("Offroad Drift");
		Run ("NextButton");
		Assert.Equal ("Garage", Host.Scene);
		Assert.True (Shown ("LevelSelect"));
		Assert.False (Shown ("MainMenu"));
		// A plain reload must open on the main menu again: the level list is shown only once after
		// NextButton.
		Host.Load ("Garage");
		Assert.False (Shown ("LevelSelect"));
		Assert.True (Shown ("MainMenu"));
	}

	[Fact]
	public void MoreGamesAndRateUsOpenStorePages () {
		Host.Load ("Garage");
		Run ("MoreGames");
		// Only the path of each store page is checked.
		Assert.Contains ("/developer?id=", Application.openedURL);
		Assert.True (Shown ("ClickButtonSound"));
		Run ("wait 1.1");
		Assert.False (Shown ("ClickButtonSound"));
		Run ("RateUs");
		Assert.Contains ("/details?id=", Application.openedURL);
	}

	[Fact]
	public void SamplesMoveRockAndLinkTheSite () {
		Host.Load ("Sample");
		Run ("wait 0.1");
		// The third argument is the number of decimal places the values must agree to.
		Assert.Equal (0, Host.Find ("MoveSample").transform.position.x, 2);
		Run ("wait 1");
		Assert.Equal (2, Host.Find ("MoveSample").transform.position.x, 1);
		Run ("wait 0.3");
		Assert.Equal (90, Host.Find ("RotateSample").transform.eulerAngles.x, 0);
		Assert.Contains ("[http://itween.pixelplacement.com]", GUILayout.drawn);
		// drawn holds only the last frame's GUI: one label or button per entry.
		Assert.Equal (3, GUILayout.drawn.Count);
		// press only works when that bracketed caption was drawn in the last frame.
		Run ("press http://itween.pixelplacement.com");
		Assert.Equal ("http://itween.pixelplacement.com", Application.openedURL);
	}

	// The rules the jobs rest on.

	[Fact]
	public void SavedLevelCountOpensOnlyThatManyButtons () {
		// Set before Load, so the count is already saved when the scene's scripts start.
		PlayerPrefs.SetInt ("Active_Levels", 3);
		Host.Load ("Garage");
		Assert.Equal (new[] { true, true, true, false }, Enumerable.Range (0, 4).Select (i => Find<Button> ("_lvlbtn[" + i + "]").interactable));
		Assert.Equal (new[] { false, false, false, true }, Enumerable.Range (0, 4).Select (i => Shown ("_levelLck[" + i + "]")));
	}

	[Fact]
	public void ClickSoundLastsOneSecond () {
		Host.Load ("Garage");
		Run ("NextButton", "wait 0.9");
		Assert.True (Shown ("ClickButtonSound"));
		Run ("wait 0.2");
		Assert.False (Shown ("ClickButtonSound"));
	}

	[Fact]
	public void ModeOutsideTwoToFiveChangesNothing () {
		// 6 lies outside modes 2 to 5, so no skybox is set and no weather object is hidden.
		ModeSelection.ModeNumber = 6;
		Host.Load ("off-Road_Day");
		Assert.Null (RenderSettings.skybox);
		Assert.True (new[] { "Snow", "Steam", "Rain", "RainEffect" }.All (Shown));
	}

	[Fact]
	public void EveryFrontAddsThreeHundredAgain () {
		Host.Load ("off-Road_Day");
		Run ("wait 0.02", "enter Front", "enter Front");
		Assert.Equal (600, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("600", Find<Text> ("coin1").text);
	}

	[Fact]
	public void PingPongTweenComesBack () {
		Host.Load ("Sample");
		Run ("wait 2.1");
		// At 2.1 seconds the ping-pong tween is back near its start, and one second later at the
		// far end again.
		Assert.Equal (0, Host.Find ("MoveSample").transform.position.x, 1);
		Run ("wait 1");
		Assert.Equal (2, Host.Find ("MoveSample").transform.position.x, 1);
	}
}
