/*
 * Shows a Unity Ads video on request and rewards a finished view. Awake initializes the ads
 * service. Start then finds the ADS, DesimtTask and NoInternet objects and hides the last two.
 * ShowAd either plays an ad, with WaitForAd pausing game time until it closes, or shows
 * NoInternet. The result callback updates state shared with PagrValdymas and GoldScript, then
 * refreshes both gold labels.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class AdManager : MonoBehaviour
{

    public Text goldText;
    public Text goldTextEnd;

    GameObject ads;
    GameObject desimtT;
    GameObject noInt;

    [SerializeField] string gameID = "YOUR_GAME_ID";
    // Use this for initialization
    void Start()
    {
        ads = GameObject.Find("ADS");
        desimtT = GameObject.Find("DesimtTask");
        noInt = GameObject.Find("NoInternet");
        desimtT.SetActive(false);
        noInt.SetActive(false);
    }

    void Awake()
    {
        Advertisement.Initialize(gameID, true);
    }

    public void ShowAd(string zone = "")
    {
        // An empty zone becomes null, so IsReady and Show use the default placement.
        if (zone == string.Empty)
        {
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // When no ad can be shown, only the NoInternet panel appears and no coroutine starts.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
            StartCoroutine(WaitForAd());
        }

        else
        {
            noInt.SetActive(true);
        }

    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:

                // A finished view is recorded through Analytics.Transaction as 0.024 USD.
                Analytics.Transaction("b2680d33-91ff-4ff4-af22-942d570b146a", 0.024m, "USD", null, null);

                // Reward steps run in this order: reset the PagrValdymas countdown to 300 seconds,
                // hide ADS, add 20 gold, enable DesimtTask, then update the labels so they show
                // the new total.
                Debug.Log("Ad Finished. Rewarding");

                // Timer reset
                PagrValdymas.timer = 300;

                ads.SetActive(false);

                GoldScript.gold += 20;

                // 10 sec timer enable
                desimtT.SetActive(true);

                SetGoldText();


                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped. U nab");
                break;
            case ShowResult.Failed:
                Debug.Log("Wat?");
                break;
        }
    }

    IEnumerator WaitForAd()
    {
        // The old scale is kept so it can be restored exactly. A scale of 0 also stops
        // deltaTime-driven logic, such as the PagrValdymas countdown, while the ad plays.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;
        // The loop starts one frame after Show and polls isShowing each frame; time resumes once
        // it reads false.
        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;
        }
        Time.timeScale = currentTimeScale;
    }

    void SetGoldText()
    {
        // The in-game label and the end-screen label both show the same gold total.
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }
}
