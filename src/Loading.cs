/*
 * Unpauses time, then at start and on every frame shows the pending interstitial once the ad is
 * ready.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	private void Start() {
		Time.timeScale = 1;
		
		if (AdMobAndroid.isInterstitalReady()
				&& tik.Instance.interstitialPending) {
			AdMobAndroid.displayInterstital();
			// Clearing the flag keeps later frames from showing the same ad again.
			tik.Instance.interstitialPending = false;
		}
	}
	
	private void Update() {
		if (AdMobAndroid.isInterstitalReady()
				&& tik.Instance.interstitialPending) {
			AdMobAndroid.displayInterstital();
			tik.Instance.interstitialPending = false;
		}
	}
}
