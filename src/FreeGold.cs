/*
 * Each press adds 30 shared gold, refreshes the label, sets the static timer to 20 and shows a
 * task object hidden at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeGold : MonoBehaviour
{
    public Text goldText;
    GameObject trisdesimtT;

    void Start()
    {
        // GameObject.Find only sees active objects, so the object is cached before being hidden.
        trisdesimtT = GameObject.Find("TrisdesimtTask");
        trisdesimtT.SetActive(false);
    }
    public void PressedGold()
    {
        GoldScript.gold += 30;
        SetGoldText();
        Timer.minutes = 20.00f;        
        trisdesimtT.SetActive(true);        
    }
    void SetGoldText()
    {
        goldText.text = "" + GoldScript.gold.ToString();
    }
}
