/*
 * Sells the angel skin for 50 gold and keeps the purchase in the PlayerPrefs key
 * "angelIsjungtiPref", where 1 means bought. Start restores that state by hiding the Angel50 price
 * image, PirktiP buys, and Update saves the flag every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AngelSkinPirkti : MonoBehaviour {

    public Text goldText;
    public Text goldTextEnd;
    public int angelOff;
    private Image image;
    private Button pirkti;

    void Start() {
        PlayerPrefs.GetInt("angelIsjungtiPref");
        angelOff = PlayerPrefs.GetInt("angelIsjungtiPref");

        pirkti = GameObject.Find("AngelB").GetComponent<Button>();
        image = GameObject.Find("Angel50").GetComponent<Image>();

        if (angelOff == 1) {
            image.enabled = false;
            pirkti.enabled = true;
        }

    }

    public void PirktiP() {
        // Below 50 nothing changes; otherwise 50 is taken from GoldScript.gold and both gold
        // labels show the new total.
        if (GoldScore.goldScore >= 50) {
            pirkti.enabled = true;
            image.enabled = false;
            GoldScript.gold -= 50;
            SetGoldText();
            angelOff = 1;
        }
    }


    void Update() {
        PlayerPrefs.SetInt("angelIsjungtiPref", angelOff);
       
    }

    void SetGoldText() {
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }

}
