/*
 * Sells the spooky skin for 50 gold and keeps the purchase in the PlayerPrefs key
 * "spookysIjungtiPref", where 1 means bought. Start restores that state by hiding the Spooky50
 * price image, PirktiP buys, and Update saves the flag every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpookySkinPirkti : MonoBehaviour {

    public Text goldText;
    public Text goldTextEnd;
    public int spookyOff;

    private Image image;
    private Button pirkti;

    void Start() {
        PlayerPrefs.GetInt("spookysIjungtiPref");
        spookyOff = PlayerPrefs.GetInt("spookysIjungtiPref");

        pirkti = GameObject.Find("SpookyB").GetComponent<Button>();
        image = GameObject.Find("Spooky50").GetComponent<Image>();

        if (spookyOff == 1) {
            image.enabled = false;
            pirkti.enabled = true;
            
        }
    }

    public void PirktiP() {
        // Below 50 the call does nothing; otherwise 50 gold is spent, both gold labels are
        // refreshed and the flag becomes 1.
        if(GoldScore.goldScore >= 50) {
            pirkti.enabled = true;
            image.enabled = false;
            GoldScript.gold -= 50;
            SetGoldText();
            spookyOff = 1;
        }
    }

    void Update() {
        PlayerPrefs.SetInt("spookysIjungtiPref", spookyOff);
    }

    void SetGoldText() {
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }
}
