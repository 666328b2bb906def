/*
 * On start, logs the victory screen, requests an interstitial ad, may call incLos, then pauses the
 * game.
 */
using UnityEngine;

public class Levels : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GoogleAnalytics.instance.LogScreen("Victory level " + tik.Instance.curLevel);
        AdMobAndroid.requestInterstital(tik.Instance.interstitialID);
        tik.Instance.interstitialPending = true;
        // incLos runs only when getLos, converted to text, exactly equals curLevel.
        if(tik.Instance.getLos().ToString() == tik.Instance.curLevel)
        {
            tik.Instance.incLos();
        }
        // A time scale of zero freezes scaled time until it is changed again.
        Time.timeScale = 0f;
	}
}
