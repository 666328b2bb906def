// Plays Unity's part for one game session: each argument is a step, then a frame runs.
using System;
using UnityEngine;

// The manager is built by hand with its back page hidden, and Awake is sent so it becomes
// tik.Instance, which the scripts reach during the steps.
var manager = new tik { interstitialID = "example-interstitial", preClose = new GameObject() };
manager.preClose.SetActive(false);
manager.SendMessage("Awake");
IAS_Manager.Instance.BundleID = "com.example.game";
Loading loading = null;
string scene = null;
foreach (var step in args) {
	Console.WriteLine("> " + step);
	// Clearing the name before each step lets the check after it tell whether this step loaded a
	// level.
	Application.loadedLevelName = null;
	// Each step gets a fresh button named after it. The cameras and screens give a "next" step
	// something to swap, with the enabled camera starting off and its screen hidden.
	var button = new MenuControl { screenName = step, camera_enable = new Camera { enabled = false },
		camera_disable = new Camera(), screen_enable = new GameObject(), screen_disable = new GameObject() };
	button.screen_enable.SetActive(false);
	// The game-over and victory screens hold no Loading.
	if (step == "lose" || step == "win") loading = null;
	if (step == "lose") new GameEnd { sodn = new AudioClip() }.SendMessage("Start");
	else if (step == "win") new Levels().SendMessage("Start");
	else if (step == "back") Input.keyDown = KeyCode.Escape;
	else if (step == "gui") GuiExtensions.Vertical(null, () => GuiExtensions.Horizontal(() => {}));
	else button.SendMessage("OnMouseUp");
	// A load here stands for a new scene starting, so a fresh Loading is made and started as that
	// scene's script.
	if (Application.loadedLevelName != null) {
		scene = Application.loadedLevelName;
		loading = new Loading();
		loading.SendMessage("Start");
	}
	// The manager runs its frame before the Loading, and a back press set by this step is seen in
	// this frame.
	manager.SendMessage("Update");
	loading?.SendMessage("Update");
	// Clearing the key after the frame keeps a back press from being seen again in the next step.
	Input.keyDown = KeyCode.None;
	Console.WriteLine($"  [scene {scene}, curLevel {manager.curLevel}, open to {manager.getLos()}, timeScale {Time.timeScale}, "
		+ $"back page {manager.preClose.activeSelf}" + (step == "next" ? $", camera_enable {button.camera_enable.enabled}, "
		+ $"screen_enable {button.screen_enable.activeSelf}]" : "]"));
}
