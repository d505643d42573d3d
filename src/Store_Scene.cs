/*
 * A store menu with four button handlers. Each one shows its own panel and hides the other three,
 * so only the chosen panel stays visible.
 */
using UnityEngine;

public class Store_Scene : MonoBehaviour {

    public GameObject Weapons;
    public GameObject CAsh;
    public GameObject Characters;
    public GameObject Others;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void weaponsButton()
    {
        Weapons.SetActive(true);
        CAsh.SetActive(false);
        Characters.SetActive(false);
        Others.SetActive(false);

    }

    public void charactersButton()
    {
        Characters.SetActive(true);
        CAsh.SetActive(false);
        Weapons.SetActive(false);
        Others.SetActive(false);
    }

    public void CashButton()
    {
        CAsh.SetActive(true);
        Weapons.SetActive(false);
        Characters.SetActive(false);
        Others.SetActive(false);
      
    }

    public void OthersButton()
    {

        Others.SetActive(true);
        CAsh.SetActive(false);
        Characters.SetActive(false);
        Weapons.SetActive(false);
        
    }

    /// <summary>
    /// Unless "ADS_UNLOCK" is 1, this shows the Admob interstitial if one is ready, or else a
    /// StartApp ad. It then loads scene index 0.
    /// </summary>
    public void Backbutton()
    {
        // A missing key reads as 0, so ads are shown until the purchase flag is stored as 1.
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                // A new interstitial is requested right after the current one is shown.
                admob.Admob.Instance().loadInterstitial();

            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
        // The scene load follows straight after the ad call in the same method, with no wait for
        // the ad to close.
        Application.LoadLevel(0);
    }
}
