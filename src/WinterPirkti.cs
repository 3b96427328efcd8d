/*
 * Sells the winter map for 100 gold and keeps the purchase in the PlayerPrefs key "wip", where 1
 * means bought; Start restores it and Update saves it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinterPirkti : MonoBehaviour {

    public Text goldText;
    public Text goldTextEnd;
    public int wOff;
    private Image image;
    private Button pirkti;

    void Start() {
        pirkti = GameObject.Find("Winter").GetComponent<Button>();
        image = GameObject.Find("Winter100").GetComponent<Image>();

        PlayerPrefs.GetInt("wip");
        wOff = PlayerPrefs.GetInt("wip");
        if (wOff == 1) {
            pirkti.enabled = true;
            image.enabled = false;
        }

    }

    public void PirktiP() {
        // With less than 100 nothing happens; otherwise 100 is taken from GoldScript.gold and both
        // gold labels are updated.
        if (GoldScore.goldScore >= 100) {
            GoldScript.gold -= 100;
            SetGoldText();
            pirkti.enabled = true;
            image.enabled = false;
            wOff = 1;
        }
    }

    void Update() {
        PlayerPrefs.SetInt("wip", wOff);
    }

    void SetGoldText() {
        goldText.text = "" + GoldScript.gold.ToString();
        goldTextEnd.text = "" + GoldScript.gold.ToString();
    }

}
