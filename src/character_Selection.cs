/*
 * Runs a character selection screen. Each frame, Update reads unlock flags and cash from
 * PlayerPrefs, syncs the lock overlays, and redraws the highlighted character's models, stat bars,
 * price and Select or Buy button. The UI handlers only change selectedChar, spend cash to set an
 * unlock flag, or store the choice and load another scene. Update then picks up their effects on
 * the next frame. Besides PlayerPrefs, the only state kept between frames is selectedChar and the
 * timer that hides the not-enough-money panel after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using StartApp;

public class character_Selection : MonoBehaviour {


    /// <summary>
    /// Update loops over indices 0 to 3 in each of these arrays, so each one needs at least four
    /// entries or the loop throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] James;
    public GameObject[] Nina;
    public GameObject[] Mike;
    public GameObject[] Alice;
    public GameObject[] Mia;
    /// <summary>
    /// The values 1 to 5 map to James, Nina, Mike, Alice and Mia in that order. Any other value
    /// falls to the switch's default case, which hides every model and empties the bars.
    /// </summary>
    int selectedChar;

    public Image Power;
    public Image Ability;
    public Image Speed;

    public GameObject Selectbutton;
    public GameObject BuyButton;

    /// <summary>
    /// These are only switched on, in Update's not-owned branch for characters 2 to 5 respectively.
    /// </summary>
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;

    public Text price;
    public Text money;

    public GameObject NotEnoughMoneyPanel;

    /// <summary>
    /// Seconds left before NotEnoughMoneyPanel hides itself. It is set back to 2 after each hide so
    /// the next failed purchase gets the full two seconds.
    /// </summary>
    float timer;

    public AudioSource button;

    /// <summary>
    /// These overlays are synced every frame to the matching PlayerPrefs unlock flag, whichever
    /// character is highlighted.
    /// </summary>
    public GameObject ninaLock;
    public GameObject AliceLock;
    public GameObject MiaLock;
    public GameObject MikeLock;

    // Use this for initialization
    void Start()
    {
       Admob.Instance().removeBanner("defaultBanner");
        // Starting at 1 means James is highlighted when the screen opens.
        selectedChar = 1;
        timer = 2f;
    }

    // Update is called once per frame
    void Update()
    {
        // GetInt returns 0 for a missing key, so a character that was never bought counts as
        // locked.
        if (PlayerPrefs.GetInt("nina") == 1)
        {
            ninaLock.SetActive(false);
        }
        else
        {
            ninaLock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("mike") == 1)
        {
            MikeLock.SetActive(false);
        }
        else
        {
            MikeLock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("alice") == 1)
        {
            AliceLock.SetActive(false);
        }
        else
        {
            AliceLock.SetActive(true);
        }

        if (PlayerPrefs.GetInt("mia") == 1)
        {
            MiaLock.SetActive(false);
        }
        else
        {
            MiaLock.SetActive(true);
        }

        Debug.Log(PlayerPrefs.GetInt("selectedchar"));

        // The "F0" format prints the integer cash with no decimals, for example 1500 as "1500".
        money.text = PlayerPrefs.GetInt("cash").ToString("F0");

        // The countdown runs only while the panel is visible. The decrement and the check share
        // one frame, so the panel closes on the frame the timer crosses zero. At 60 fps (deltaTime
        // about 0.0167) that is roughly 120 frames.
        if (NotEnoughMoneyPanel.activeInHierarchy)
        {
            if (timer > 0)
            {
                timer -= Time.deltaTime;
            }

            if (timer <= 0f)
            {
                NotEnoughMoneyPanel.SetActive(false);
                timer = 2f;
            }
        }


        // The full visible state is re-applied every frame. A purchase or a handler call therefore
        // shows up on the next frame with no extra refresh call.
        switch (selectedChar)
        {
            case 1:

                // The condition i <= 3 covers four indices, 0 through 3.
                for (int i = 0; i <= 3; i++)
                {
                    James[i].SetActive(true);
                    Nina[i].SetActive(false);
                    Mike[i].SetActive(false);
                    Alice[i].SetActive(false);
                    Mia[i].SetActive(false);
                }

                Power.fillAmount = 0.3f;
                Ability.fillAmount = 0.4f;
                Speed.fillAmount = 0.25f;

                // James has no unlock flag or price, so he is always selectable.
                price.text = "0";

                Selectbutton.SetActive(true);
                BuyButton.SetActive(false);
                break;

            case 2:
                for (int i = 0; i <= 3; i++)
                {
                    James[i].SetActive(false);
                    Nina[i].SetActive(true);
                    Mike[i].SetActive(false);
                    Alice[i].SetActive(false);
                    Mia[i].SetActive(false);
                }

                Power.fillAmount = 0.25f;
                Ability.fillAmount = 0.6f;
                Speed.fillAmount = 0.5f;

                // Owned characters get the Select button and a zero price. Otherwise the Buy
                // button, lock icon and price are shown. These prices match the amounts charged in
                // BuyFunction.
                if (PlayerPrefs.GetInt("nina") == 1)
                {
                    Selectbutton.SetActive(true);
                    BuyButton.SetActive(false);

                    price.text = "0";
                }
                else
                {
                    Selectbutton.SetActive(false);
                    BuyButton.SetActive(true);

                    Lock2.SetActive(true);

                    price.text = "300";

                }

                break;

            case 3:
                for (int i = 0; i <= 3; i++)
                {
                    James[i].SetActive(false);
                    Nina[i].SetActive(false);
                    Mike[i].SetActive(true);
                    Alice[i].SetActive(false);
                    Mia[i].SetActive(false);
                }

                Power.fillAmount = 0.5f;
                Ability.fillAmount = 0.6f;
                Speed.fillAmount = 0.4f;

                if (PlayerPrefs.GetInt("mike") == 1)
                {
                    Selectbutton.SetActive(true);
                    BuyButton.SetActive(false);

                    price.text = "0";
                }
                else
                {
                    Selectbutton.SetActive(false);
                    BuyButton.SetActive(true);

                    Lock3.SetActive(true);

                    price.text = "600";
                }

                break;

            case 4:
                for (int i = 0; i <= 3; i++)
                {
                    James[i].SetActive(false);
                    Nina[i].SetActive(false);
                    Mike[i].SetActive(false);
                    Alice[i].SetActive(true);
                    Mia[i].SetActive(false);
                }

                Power.fillAmount = 0.50f;
                Ability.fillAmount = 0.85f;
                Speed.fillAmount = 0.75f;

                if (PlayerPrefs.GetInt("alice") == 1)
                {
                    Selectbutton.SetActive(true);
                    BuyButton.SetActive(false);

                    price.text = "0";
                }
                else
                {
                    Selectbutton.SetActive(false);
                    BuyButton.SetActive(true);

                    Lock4.SetActive(true);

                    price.text = "900";
                }

                break;

            case 5:
                for (int i = 0; i <= 3; i++)
                {
                    James[i].SetActive(false);
                    Nina[i].SetActive(false);
                    Mike[i].SetActive(false);
                    Alice[i].SetActive(false);
                    Mia[i].SetActive(true);
                }

                Power.fillAmount = 0.75f;
                Ability.fillAmount = 0.8f;
                Speed.fillAmount = 0.9f;

                if (PlayerPrefs.GetInt("mia") == 1)
                {
                    Selectbutton.SetActive(true);
                    BuyButton.SetActive(false);

                    price.text = "0";
                }
                else
                {
                    Selectbutton.SetActive(false);
                    BuyButton.SetActive(true);

                    Lock5.SetActive(true);

                    price.text = "1500";

                }

                break;


            default:

                for (int i = 0; i <= 3; i++)
                {
                    James[i].SetActive(false);
                    Nina[i].SetActive(false);
                    Mike[i].SetActive(false);
                    Alice[i].SetActive(false);
                    Mia[i].SetActive(false);
                }

                // Zero fill empties the stat bars when no valid character is selected.
                Power.fillAmount = 0f;
                Ability.fillAmount = 0f;
                Speed.fillAmount = 0f;

                break;
        }
    }

    /// <summary>
    /// Like the other four handlers, this plays the click sound and changes only selectedChar.
    /// Update does the redraw.
    /// </summary>
    public void JamesFunction()
    {
        button.Play();
        selectedChar = 1;
    }

    public void NinaFunction()
    {
        button.Play();
        selectedChar = 2;
    }


    public void MikeFunction()
    {
        button.Play();
        selectedChar = 3;
    }

    public void AliceFunction()
    {
        button.Play();
        selectedChar = 4;
    }

    public void MiaFunction()
    {
        button.Play();
        selectedChar = 5;
    }



    /// <summary>
    /// The case is chosen by selectedChar. For example, with Mike (3) selected and cash 700, 700
    /// &gt;= 600 sets "mike" to 1 and cash to 100. With cash 500, the panel is shown instead and
    /// the timer in Update starts closing it. Selection 1 matches no branch, so only the sound
    /// plays.
    /// </summary>
    public void BuyFunction()
    {
        button.Play();
        if (selectedChar == 2)
        {
            if (PlayerPrefs.GetInt("cash") >= 300)
            {
                PlayerPrefs.SetInt("nina", 1);
                // Cash is read again here rather than cached, so the subtraction uses the stored
                // value at this moment.
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
            }
            else
            {
                NotEnoughMoneyPanel.SetActive(true);
            }
        }

        if (selectedChar == 3)
        {
            if (PlayerPrefs.GetInt("cash") >= 600)
            {
                PlayerPrefs.SetInt("mike", 1);
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
            }
            else
            {
                NotEnoughMoneyPanel.SetActive(true);
            }
        }

        if (selectedChar == 4)
        {
            if (PlayerPrefs.GetInt("cash") >= 900)
            {
                PlayerPrefs.SetInt("alice", 1);
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
            }
            else
            {
                NotEnoughMoneyPanel.SetActive(true);
            }
        }

        if (selectedChar == 5)
        {
            if (PlayerPrefs.GetInt("cash") >= 1500)
            {
                PlayerPrefs.SetInt("mia", 1);
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
            }
            else
            {
                NotEnoughMoneyPanel.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Ownership is not tested here. The Select button is only active for owned characters, and the
    /// stored "selectedchar" value 1 to 5 is read by the scene at build index 17.
    /// </summary>
    public void SelectFunction()
    {
        button.Play();
        if (selectedChar == 1)
        {
            PlayerPrefs.SetInt("selectedchar", 1);
            Application.LoadLevel(17);
        }
        else if (selectedChar == 2)
        {
            PlayerPrefs.SetInt("selectedchar", 2);
            Application.LoadLevel(17);
        }
        else if (selectedChar == 3)
        {
            PlayerPrefs.SetInt("selectedchar", 3);
            Application.LoadLevel(17);
        }
        else if (selectedChar == 4)
        {
            PlayerPrefs.SetInt("selectedchar", 4);
            Application.LoadLevel(17);
        }
        else if (selectedChar == 5)
        {
            PlayerPrefs.SetInt("selectedchar", 5);
            Application.LoadLevel(17);
        }
    }

    public void BAckToMain()
    {
        button.Play();

        // Players whose ADS_UNLOCK flag is 1 skip the ads and go straight to the menu.
        if (PlayerPrefs.GetInt("ADS_UNLOCK") != 1)
        {
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                // A new interstitial is requested right after showing one, so another is likely
                // ready the next time. If none is ready, the StartApp ad is shown and reloaded
                // instead.
                Admob.Instance().loadInterstitial();
            }
            else
            {
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
            }
        }


        // Scene 0 loads whether or not an ad was shown.
        Application.LoadLevel(0);
    }
}
