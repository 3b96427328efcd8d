/*
 * Unlocks the Swamp choice for 100 gold under the "swip" PlayerPrefs key. Unlike the other buy
 * scripts the flag is static, so Swamp can read it and enable its own Button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SwampPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public static int swOff;
    Image image;

    void Start()
    {
        image = GameObject.Find("Swamp100").GetComponent<Image>();
        PlayerPrefs.GetInt("swip");
        swOff = PlayerPrefs.GetInt("swip");
        // An unset key reads as 0, so a fresh install starts locked.
        if (swOff == 1)
        {
            image.enabled = false;
        }
    }

    

    public void PirktiP()
    {
        // goldScore is the gold stored on the previous frame, while the 100 comes off
        // GoldScript.gold.
        if (GoldScore.goldScore >= 100)
        {
            GoldScript.gold = GoldScript.gold - 100;
            SetGoldText();
            image.enabled = false;
            swOff = 1;
        }
       
    }

    void Update()
    {
        PlayerPrefs.SetInt("swip", swOff);
    }

    void SetGoldText()
    {
        goldText.text = string.Empty + GoldScript.gold.ToString();
        goldTextEnd.text = string.Empty + GoldScript.gold.ToString();
    }
}
