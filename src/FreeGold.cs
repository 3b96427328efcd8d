using UnityEngine;
using UnityEngine.UI;

public class FreeGold : MonoBehaviour
{
    public Text goldText;
    GameObject dvidesitT;

    void Start()
    {
        // GameObject.Find only sees active objects, so the task object must be active at scene
        // load or this returns null.
        dvidesitT = GameObject.Find("TrisdesimtTask");
        dvidesitT.SetActive(false);
    }
    public void PressedGold()
    {
        GoldScript.gold += 30;
        SetGoldText();
        Timer.minutes = 20.00f;        
        // The task object stays hidden until the first press; later presses leave it shown.
        dvidesitT.SetActive(true);        
    }
    void SetGoldText()
    {
        goldText.text = "" + GoldScript.gold.ToString();
    }
}
