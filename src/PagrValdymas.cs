/*
 * Keeps saved menu flags and the ad countdown. Start restores timer, mapsOff and skinsOff from
 * PlayerPrefs and finds the markers and eight music sources. Update writes these values back every
 * frame, hides NewM or NewS once their flag is 1, and runs the timer down, showing ADS when it
 * reaches zero. The three values are static, so AdManager, MapButton and SkinButton set them
 * directly.
 */
using UnityEngine;

public class PagrValdymas : MonoBehaviour
{
    GameObject newM;
    GameObject newS;

    GameObject ads;

    public static float timer;
    public float tpref;

    public static int mapsOff;
    public static int skinsOff;

    AudioSource def;
    AudioSource des;
    AudioSource spa;
    AudioSource win;
    AudioSource swa;
    AudioSource isl;
    AudioSource hea;
    AudioSource spo;

    void Start()
    {
        ads = GameObject.Find("ADS");
        // ADS is found before being hidden, because GameObject.Find skips inactive objects.
        ads.SetActive(false);

        PlayerPrefs.GetFloat("timerPref");
        tpref = PlayerPrefs.GetFloat("timerPref");
        // With no saved value, GetFloat returns 0, so on a first run ADS shows on the first frame.
        timer = tpref;

        PlayerPrefs.GetInt("mapsOff");
        mapsOff = PlayerPrefs.GetInt("mapsOff");

        PlayerPrefs.GetInt("skinsOff");
        skinsOff = PlayerPrefs.GetInt("skinsOff");

        newM = GameObject.Find("NewM");
        newS = GameObject.Find("NewS");

        def = (GameObject.Find("DefaultM")).GetComponent<AudioSource>();
        des = (GameObject.Find("DesertM")).GetComponent<AudioSource>();
        spa = (GameObject.Find("SpaceM")).GetComponent<AudioSource>();
        win = (GameObject.Find("WinterM")).GetComponent<AudioSource>();
        swa = (GameObject.Find("SwampM")).GetComponent<AudioSource>();
        isl = (GameObject.Find("IslandM")).GetComponent<AudioSource>();
        hea = (GameObject.Find("HeavenM")).GetComponent<AudioSource>();
        spo = (GameObject.Find("SpookyM")).GetComponent<AudioSource>();
    }

    void Update()
    {   
        PlayerPrefs.SetInt("mapsOff", mapsOff);
        if (mapsOff == 1)
        {
            newM.SetActive(false);
        }

        PlayerPrefs.SetInt("skinsOff", skinsOff);
        if (skinsOff == 1)
        {
            newS.SetActive(false);
        }


        // Example: after AdManager sets 300, ADS reappears after about five minutes of scaled game
        // time.
        if (timer > 0)
        {
            timer -= Time.deltaTime;
        }

        if (timer <= 0)
        {
            ads.SetActive(true);
        }

        // Saving every frame keeps the remaining time across restarts.
        PlayerPrefs.SetFloat("timerPref", timer);

        // Each enabled music source is unmuted every frame; disabled ones keep their mute setting.
        if(def.enabled)
        {
            def.mute = false;

        }

        if (des.enabled)
        {
            des.mute = false;

        }

        if (spa.enabled)
        {
            spa.mute = false;

        }

        if (win.enabled)
        {
            win.mute = false;

        }

        if (swa.enabled)
        {
            swa.mute = false;

        }

        if (isl.enabled)
        {
            isl.mute = false;

        }

        if (hea.enabled)
        {
            hea.mute = false;

        }

        if (spo.enabled)
        {
            spo.mute = false;

        }
    }
}
