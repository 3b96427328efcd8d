/*
 * Sells the astronaut skin for 50 gold and keeps the purchase in the PlayerPrefs key
 * "astronautIsjungtiPref", where 1 means bought. Start restores that state by hiding the
 * Astronaut50 price image, PirktiP buys, and Update saves the flag every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AstronautSkinPirkti : MonoBehaviour {

    public Text goldText;
    public Text goldTextEnd;
    public int astronautOff;
    private Button pirkti;
    private Image image;

    void Start() {
        PlayerPrefs.GetInt("astronautIsjungtiPref");
        astronautOff = PlayerPrefs.GetInt("astronautIsjungtiPref");

        pirkti = GameObject.Find("AstronautB").GetComponent<Button>();
        image = GameObject.Find("Astronaut50").GetComponent<Image>();

        if (astronautOff == 1) {
            pirkti.enabled = true;
            image.enabled = false;
        }

    }

    public void PirktiP() {
        // Below 50 the call does nothing; otherwise 50 gold is spent, both gold labels are
        // refreshed and the flag becomes 1.
        if (GoldScore.goldScore >= 50) {
            pirkti.enabled = true;
            image.enabled = false;
            GoldScript.gold -= 50;
            SetGoldText();
            astronautOff = 1;
        }
    }


    void Update() {
        PlayerPrefs.SetInt("astronautIsjungtiPref", astronautOff);
    }

    void SetGoldText() {
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }

}
