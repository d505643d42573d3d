/*
 * A loading screen that waits three seconds and then loads MainMenu.LeveltoLoad. Unless the
 * "ADS_UNLOCK" preference is 1, it first shows an Admob interstitial, or a StartApp ad if none is
 * ready, along with a banner.
 */
using UnityEngine;
using admob;
public class Loading_Script : MonoBehaviour {


    private float timer;
	// Use this for initialization
	void Start () {

        timer = 3.0f;

        // GetInt returns 0 for a missing key, so ads show until the value is set to 1.
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                // The next interstitial is requested right after one is shown, so one can be ready
                // for the next screen.
                Admob.Instance().loadInterstitial();
                Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
            }
        }

	}
	
	// Update is called once per frame
	void Update () {

        if (timer > 0.0f)
        {
            timer -= Time.deltaTime;
        }

        // This is a separate check, so the frame that brings the timer to zero also loads the
        // level.
        if (timer <= 0.0f)
        {
            Application.LoadLevel(MainMenu.LeveltoLoad);
        }
	
	}
}
