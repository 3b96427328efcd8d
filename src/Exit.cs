/*
 * Closes the credits panel. ExitButoon restores the Canvas and re-enables JudėjimasMobile and
 * AnimatorControl, undoing what Credit.CredditsButton changed.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    GameObject credits;
    GameObject canvas;
    Behaviour move;
    Behaviour anim;

    void Start()
    {
        credits = GameObject.Find("Credits");
        canvas = GameObject.Find("Canvas");
        // GameObject.Find skips inactive objects, so Credits must be looked up before it is hidden
        // here.
        credits.SetActive(false);
        move = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        anim = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();
    }

    public void ExitButoon()
    {
        canvas.SetActive(true);
        credits.SetActive(false);
        move.enabled = true;
        anim.enabled = true;
    }
}
