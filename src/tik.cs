using UnityEngine;

// The game's manager, kept across level loads.
public class tik : MonoBehaviour {
	public static tik Instance;

	public string interstitialID;
	public bool interstitialPending;
	// The back page that holds the "quit" and "close_preclose" buttons.
	public GameObject preClose;
	// The scene name of the level being played.
	public string curLevel;

	private float timeScaleBeforeBack;

	private void Awake() {
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void loadLevel(string name) {
		curLevel = name;
		Application.LoadLevel(name);
	}

	// The highest open level, 1 before any win.
	public int getLos() {
		return PlayerPrefs.GetInt("los", 1);
	}

	public void incLos() {
		PlayerPrefs.SetInt("los", getLos() + 1);
	}

	public void incTotalFails() {
		PlayerPrefs.SetInt("totalFails", PlayerPrefs.GetInt("totalFails") + 1);
	}

	// An ad on every third fail.
	public bool shouldDisplayFailAd() {
		return PlayerPrefs.GetInt("totalFails") % 3 == 0;
	}

	// Back pauses the game and shows the back page.
	private void Update() {
		if (Input.GetKeyDown(KeyCode.Escape) && !preClose.activeSelf) {
			timeScaleBeforeBack = Time.timeScale;
			Time.timeScale = 0;
			preClose.SetActive(true);
		}
	}

	public void preCloseResume() {
		preClose.SetActive(false);
		Time.timeScale = timeScaleBeforeBack;
	}
}
