/*
 * Sells the beach skin for 50 gold and keeps the purchase in the PlayerPrefs key
 * "beachIsjungtiPref", where 1 means bought. Start restores that state by hiding the Beach50 price
 * image, PirktiP buys, and Update saves the flag every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeachSkinPirkti : MonoBehaviour {

    public Text goldText;
    public Text goldTextEnd;
    public int beachOff;
    private Image image;
    private Button pirkti;

    void Start() {

        PlayerPrefs.GetInt("beachIsjungtiPref");
        beachOff = PlayerPrefs.GetInt("beachIsjungtiPref");

        pirkti = GameObject.Find("BeachB").GetComponent<Button>();
        image = GameObject.Find("Beach50").GetComponent<Image>();

        if (beachOff == 1) {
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
            beachOff = 1;
        }
    }

    void Update() {
        PlayerPrefs.SetInt("beachIsjungtiPref", beachOff);
    }

    void SetGoldText() {
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }

}
