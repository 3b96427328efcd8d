/*
 * Sells the rocker skin for 50 gold and keeps the purchase in the PlayerPrefs key
 * "rockerIsjungtiPref", where 1 means bought. Start restores that state by hiding the Rocker50
 * price image, PirktiP buys, and Update saves the flag every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RockerSkinPirkti : MonoBehaviour {

    public Text goldText;
    public Text goldTextEnd;
    public int rockerOff;
    private Image image;
    private Button pirkti;

    void Start() {
        PlayerPrefs.GetInt("rockerIsjungtiPref");
        rockerOff = PlayerPrefs.GetInt("rockerIsjungtiPref");

        pirkti = GameObject.Find("RockerB").GetComponent<Button>();
        image = GameObject.Find("Rocker50").GetComponent<Image>();

        if (rockerOff == 1) {
            image.enabled = false;
            pirkti.enabled = true;
        }
    }

    public void PirktiP() {
        // Below 50 nothing changes; otherwise 50 is taken from GoldScript.gold and both gold
        // labels are refreshed.
        if (GoldScore.goldScore >= 50) {
            pirkti.enabled = true;
            image.enabled = false;
            GoldScript.gold -= 50;
            SetGoldText();
            rockerOff = 1;
        }
    }


    void Update() {
        PlayerPrefs.SetInt("rockerIsjungtiPref", rockerOff);

    }

    void SetGoldText() {
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }

}
