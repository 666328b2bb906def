/*
 * Runs the action named by the inspector-set screenName when a click on this element is released.
 * Level buttons tint their GUI texture green and load their level through tik. Other names open
 * store pages, reload or advance the current level, swap cameras and screens, resume from a
 * pre-close state, or quit. The rate and quit actions log an analytics event first. Unknown names
 * only write a debug message.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuControl : MonoBehaviour {
	public string screenName;
	public AudioClip hoverAudio;
	public Camera camera_enable, camera_disable;
	public GameObject screen_enable, screen_disable;
	
	private static Dictionary<string, int> bm;

	private string moreGamesURL =
		"https://play.google.com/store/apps/developer?id=Sample+Studio";
	/// <summary>
	/// Only a prefix; the rate case appends the bundle ID from IAS_Manager.
	/// </summary>
	private string curGameURL =
		"https://play.google.com/store/apps/details?id=";

	/// <summary>
	/// Unity calls this when a press that began on this element's collider or GUI element is
	/// released.
	/// </summary>
	private void OnMouseUp() {
		switch(screenName) {
			// Labels must match screenName exactly, including case and the space, so "level 1"
			// loads level "1".
			case("level 1") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("1");
				break;
			case("level 2") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("2");
				break;
			case("level 3") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("3");
				break;
			case("level 4") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("4");
				break;
			case("level 5") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("5");
				break;
			case("level 6") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("6");
				break;
			case("level 7") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("7");
				break;
			case("level 8") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("8");
				break;
			case("level 9") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("9");
				break;
			case("level 10") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("10");
				break;
			case("level 11") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("11");
				break;
			case("level 12") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("12");
				break;
			case("level 13") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("13");
				break;
			case("level 14") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("14");
				break;
			case("level 15") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("15");
				break;
			case("level 16") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("16");
				break;
			case("level 17") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("17");
				break;
			case("level 18") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("18");
				break;
			case("level 19") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("19");
				break;
			case("level 20") :
				guiTexture.color = Color.green;
				tik.Instance.loadLevel("20");
				break;
			case("menu") :
				tik.Instance.loadLevel("menu");
				break;
			case("moregames") :
				Application.OpenURL(moreGamesURL);
				break;
			case("rate") :
				GoogleAnalytics.instance
					.LogEvent("Backpage button click", "Rate");
				Application.OpenURL(curGameURL + IAS_Manager.Instance.BundleID);
				break;
			// Tints white, unlike the level buttons, then reloads whatever level tik reports as
			// current.
			case("restart") :
				guiTexture.color = Color.white;
				tik.Instance.loadLevel(tik.Instance.curLevel);
				break;
			// Switches cameras and screen objects in place without loading a scene, so all four
			// fields must be assigned.
			case("next") :
				camera_disable.enabled = false;
				camera_enable.enabled = true;
				screen_enable.SetActive(true);
				screen_disable.SetActive(false);
				break;
			case("lvl_next") :
				// curLevel must be numeric: from "7" this loads "8", while a value such as "menu"
				// makes int.Parse throw.
				tik.Instance.loadLevel(
					(int.Parse(tik.Instance.curLevel) + 1).ToString());
				break;
			case("lvl_restart") :
				tik.Instance.loadLevel(tik.Instance.curLevel);
				break;
			case("close_preclose") :
				tik.Instance.preCloseResume();
				break;
			case("quit") :
				GoogleAnalytics.instance
					.LogEvent("Backpage button click", "Yes (Quit)");
				// The event is logged before Application.Quit, which does nothing in the editor.
				Application.Quit();
				break;
			default :
				Debug.Log("Unknown menu control option!");
				break;
		}
	}
}
