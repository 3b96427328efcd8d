/*
 * Keeps the chosen player skin in the static field skin and shows the matching model. The skin
 * buttons set skin from 1 to 6; Update saves it to "skinPref" each frame and activates only the
 * matching model while hiding the other five.
 */
using UnityEngine;

public class SkinPasirinkimas : MonoBehaviour {

    private GameObject defSkin;
    private GameObject beaSkin;
    private GameObject astSkin;
    private GameObject angSkin;
    private GameObject rocSkin;
    private GameObject spoSkin;

    /// <summary>
    /// Codes: 1 default, 2 beach, 3 astronaut, 4 angel, 5 rocker, 6 spooky, matching the objects
    /// checked in Update.
    /// </summary>
    public static int skin;

	void Start () {

        PlayerPrefs.GetInt("skinPref");
        skin = PlayerPrefs.GetInt("skinPref");

        defSkin = GameObject.Find("defaultss"); beaSkin = GameObject.Find("beachss"); astSkin = GameObject.Find("astronautss");
        angSkin = GameObject.Find("angelss"); rocSkin = GameObject.Find("rockerss"); spoSkin = GameObject.Find("spookyss");

        // Every object is found before any is hidden, because GameObject.Find does not return
        // inactive objects.
        beaSkin.SetActive(false); astSkin.SetActive(false); angSkin.SetActive(false); rocSkin.SetActive(false); spoSkin.SetActive(false);


	}	

	void Update () {
        PlayerPrefs.SetInt("skinPref", skin);

        // A value outside 1 to 6, such as the 0 read when skinPref was never saved, matches no
        // branch, so the default model stays shown as Start left it.
        if(skin == 1) {
            defSkin.SetActive(true);
            beaSkin.SetActive(false); astSkin.SetActive(false); angSkin.SetActive(false); rocSkin.SetActive(false); spoSkin.SetActive(false);
        }
        if (skin == 2) {
            defSkin.SetActive(false);
            beaSkin.SetActive(true); astSkin.SetActive(false); angSkin.SetActive(false); rocSkin.SetActive(false); spoSkin.SetActive(false);
        }
        if (skin == 3) {
            defSkin.SetActive(false);
            beaSkin.SetActive(false); astSkin.SetActive(true); angSkin.SetActive(false); rocSkin.SetActive(false); spoSkin.SetActive(false);
        }
        if(skin == 4) {
            defSkin.SetActive(false);
            beaSkin.SetActive(false); astSkin.SetActive(false); angSkin.SetActive(true); rocSkin.SetActive(false); spoSkin.SetActive(false);
        }
        if (skin == 5) {
            defSkin.SetActive(false);
            beaSkin.SetActive(false); astSkin.SetActive(false); angSkin.SetActive(false); rocSkin.SetActive(true); spoSkin.SetActive(false);
        }
        if (skin == 6) {
            defSkin.SetActive(false);
            beaSkin.SetActive(false); astSkin.SetActive(false); angSkin.SetActive(false); rocSkin.SetActive(false); spoSkin.SetActive(true);
        }
    }
}
