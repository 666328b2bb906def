/*
 * On start, counts a fail, may request an interstitial ad and mark it pending, pauses time, plays
 * a sound.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour {
	public AudioClip sodn;
	
	private void Start() {
		tik.Instance.incTotalFails();
		
		if (tik.Instance.shouldDisplayFailAd()) {
			AdMobAndroid.requestInterstital
				(tik.Instance.interstitialID);
			tik.Instance.interstitialPending = true;
		}
		
		Time.timeScale = 0;
		audio.PlayOneShot(sodn);
	}
}
