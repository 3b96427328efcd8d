/*
 * Opens the wardrobe. Start hides Wardrobe after finding it. SkinB swaps the Dead panel for it and
 * sets PagrValdymas.skinsOff to 1, which hides NewS.
 */
using UnityEngine;

public class SkinButton : MonoBehaviour
{
    GameObject dead;
    GameObject ward;
    public SkinButton ()
    {

    }
    void Start()
    {
        dead = GameObject.Find("Dead");
        ward = GameObject.Find("Wardrobe");
        ward.SetActive(false);
    }

    public void SkinB()
    {
        dead.SetActive(false);
        ward.SetActive(true);
        PagrValdymas.skinsOff = 1;
    }
}
