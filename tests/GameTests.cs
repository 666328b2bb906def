/*
 * Tests drive the game's scripts through the engine stub by sending them messages by name, the way
 * Unity would. Results are read from the printed lines they capture and from the stub's static
 * fields. The constructor resets that shared state before each test: the console writer, the saved
 * counters, the time scale, the key and any ready ad. Count tells how often a printed line
 * appears, and Click builds a button with nothing but a screen name and releases the mouse on it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the engine's static state never run in parallel.
public class GameTests {
	private readonly StringWriter output = new StringWriter();
	private readonly tik manager = new tik { interstitialID = "ad-unit", preClose = new GameObject() };

	public GameTests() {
		// Uses up an interstitial that an earlier test left ready.
		if (AdMobAndroid.isInterstitalReady()) AdMobAndroid.displayInterstital();
		// Redirected after the leftover ad is shown, so that ad's line stays out of this test's
		// output.
		Console.SetOut(output);
		manager.preClose.SetActive(false);
		// Awake makes this test's manager tik.Instance, so the scripts under test act on it.
		manager.SendMessage("Awake");
		// PlayerPrefs is static across tests, so each test starts with level 1 as the highest open
		// level and no fails.
		PlayerPrefs.SetInt("los", 1);
		PlayerPrefs.SetInt("totalFails", 0);
		Time.timeScale = 1;
		Input.keyDown = KeyCode.None;
	}

	private MenuControl Click(string screenName) {
		var button = new MenuControl { screenName = screenName };
		button.SendMessage("OnMouseUp");
		return button;
	}

	private int Count(string text) {
		// Splitting on the text gives one piece more than its matches: output holding the line
		// twice splits into three pieces, giving 2.
		return output.ToString().Split(text).Length - 1;
	}

	[Fact]
	public void GameOverCountsFailsAndRequestsAnAdOnEveryThird() {
		// Fails start at 0, so the test expects the third Start to raise them to 3, where 3 % 3 ==
		// 0 asks for the ad, while 1 and 2 do not.
		var gameEnd = new GameEnd { sodn = new AudioClip() };
		gameEnd.SendMessage("Start");
		gameEnd.SendMessage("Start");
		Assert.False(manager.interstitialPending);
		gameEnd.SendMessage("Start");
		Assert.Equal(1, Count("Interstitial requested for ad-unit"));
		Assert.True(manager.interstitialPending);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(3, Count("Sound played"));
	}

	[Fact]
	public void VictoryOpensTheNextLevelOnlyFromTheHighestOpenOne() {
		// Level 1 is the highest open level, so winning it opens level 2; the second win of level
		// 1 no longer matches 2, so the count stays 2.
		manager.curLevel = "1";
		new Levels().SendMessage("Start");
		Assert.Equal(1, Count("Analytics screen: Victory level 1"));
		Assert.Equal(1, Count("Interstitial requested for ad-unit"));
		Assert.True(manager.interstitialPending);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, manager.getLos());
		// Level 1 replayed and won again.
		new Levels().SendMessage("Start");
		Assert.Equal(2, manager.getLos());
	}

	[Fact]
	public void SceneStartUnpausesAndShowsAPendingAdOnceWhenReady() {
		// The ad is ready before Start, so the first Start shows it at once.
		AdMobAndroid.requestInterstital("ad-unit");
		manager.interstitialPending = true;
		Time.timeScale = 0;
		var loading = new Loading();
		loading.SendMessage("Start");
		Assert.Equal(1, Time.timeScale);
		Assert.False(manager.interstitialPending);
		// Not ready at Start: a later frame shows it, once.
		manager.interstitialPending = true;
		loading.SendMessage("Start");
		Assert.True(manager.interstitialPending);
		AdMobAndroid.requestInterstital("ad-unit");
		loading.SendMessage("Update");
		loading.SendMessage("Update");
		// Two shows in all: one at the first Start and one from the two Updates, so the second
		// Update showed nothing.
		Assert.Equal(2, Count("Interstitial shown"));
		Assert.False(manager.interstitialPending);
	}

	[Fact]
	public void LevelButtonsTintGreenAndLoadTheirLevel() {
		// Every level button from 1 to 20 is checked for its tint and its scene name.
		for (int level = 1; level <= 20; level++) {
			Assert.Equal(Color.green, Click("level " + level).guiTexture.color);
			Assert.Equal(level.ToString(), Application.loadedLevelName);
		}
		Click("menu");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndRestartLoadTheNextAndTheCurrentLevel() {
		manager.curLevel = "4";
		Click("lvl_next");
		Assert.Equal("5", manager.curLevel);
		Assert.Equal(Color.white, Click("restart").guiTexture.color);
		Click("lvl_restart");
		// Three loads of level 5: "lvl_next" moves from 4 to 5, then "restart" and "lvl_restart"
		// each reload the current level.
		Assert.Equal(3, Count("Level loaded: 5"));
	}

	[Fact]
	public void NextSwapsCameraAndScreenWithoutALoad() {
		var button = new MenuControl { screenName = "next", camera_enable = new Camera { enabled = false },
			camera_disable = new Camera(), screen_enable = new GameObject(), screen_disable = new GameObject() };
		button.screen_enable.SetActive(false);
		button.SendMessage("OnMouseUp");
		Assert.True(button.camera_enable.enabled);
		Assert.False(button.camera_disable.enabled);
		Assert.True(button.screen_enable.activeSelf);
		Assert.False(button.screen_disable.activeSelf);
		// The swap happens on the given objects alone, with nothing loaded.
		Assert.Equal(0, Count("Level loaded"));
	}

	[Fact]
	public void MoreGamesAndRateOpenTheStorePages() {
		// Set first because the rate page's address ends with this bundle id.
		IAS_Manager.Instance.BundleID = "com.example.game";
		Click("moregames");
		Click("rate");
		Assert.Equal(1, Count("URL opened: https://play.google.com/store/apps/developer?id="));
		Assert.Equal(1, Count("Analytics event: Backpage button click / Rate"));
		Assert.Equal(1, Count("URL opened: https://play.google.com/store/apps/details?id=com.example.game"));
	}

	[Fact]
	public void BackShowsThePageThatResumesOrQuits() {
		// A scale other than 1 shows that closing the page restores the remembered value rather
		// than a default.
		Time.timeScale = 0.5f;
		Input.keyDown = KeyCode.Escape;
		manager.SendMessage("Update");
		Assert.True(manager.preClose.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// Back again while the page shows keeps the time scale it remembered.
		manager.SendMessage("Update");
		Click("close_preclose");
		Assert.False(manager.preClose.activeSelf);
		Assert.Equal(0.5f, Time.timeScale);
		Click("quit");
		Assert.Equal(1, Count("Analytics event: Backpage button click / Yes (Quit)"));
		Assert.Equal(1, Count("Application quit"));
	}

	[Fact]
	public void UnknownButtonOnlyLogs() {
		Click("nonsense");
		// Comparing the whole output shows that nothing but this one line was printed.
		Assert.Equal("Unknown menu control option!" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void GuiGroupsRunTheirBlockBetweenBeginAndEnd() {
		GuiExtensions.Vertical(null, () => GuiExtensions.Horizontal(() => Console.WriteLine("block")));
		GuiExtensions.Vertical(new GUIStyle(), () => {});
		// A null style gives the plain BeginVertical and a style gives its overload, and the inner
		// group's begin and end fall inside the outer one's.
		Assert.Equal(new[] { "GUILayout.BeginVertical()", "GUILayout.BeginHorizontal()", "block",
			"GUILayout.EndHorizontal()", "GUILayout.EndVertical()", "GUILayout.BeginVertical(style)",
			"GUILayout.EndVertical()" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}
}
