/*
 * Unlocks the Spooky choice for 100 gold and keeps that unlock across sessions under the "spoip"
 * PlayerPrefs key. Start restores the saved state, PirktiP charges and unlocks, and Update writes
 * the flag back every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SpookyPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int spoOff;
    Image image;
    Button pirkti;

    void Start()
    {
        pirkti = GameObject.Find("Spooky").GetComponent<Button>();
        image = GameObject.Find("Spooky100").GetComponent<Image>();
        PlayerPrefs.GetInt("spoip");
        spoOff = PlayerPrefs.GetInt("spoip");
        // An unset key reads as 0, so a fresh install starts locked.
        if (spoOff == 1)
        {
            pirkti.enabled = true;
            image.enabled = false;
        }
    }

    public void PirktiP()
    {
        // The check reads GoldScore.goldScore, the gold stored on the previous frame, while the
        // charge comes off GoldScript.gold: 130 becomes 30, and below 100 nothing happens.
        if (GoldScore.goldScore >= 100)
        {
            GoldScript.gold = GoldScript.gold - 100;
            SetGoldText();
            pirkti.enabled = true;
            image.enabled = false;
            spoOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("spoip", spoOff);
    }

    void SetGoldText()
    {
        goldText.text = string.Empty + GoldScript.gold.ToString();
        goldTextEnd.text = string.Empty + GoldScript.gold.ToString();
    }
}
