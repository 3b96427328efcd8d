/*
 * CredditsButton opens the credits panel: it hides the main Canvas, shows Credits and disables
 * player movement and turning, so swipes do nothing behind the panel.
 */
using UnityEngine;

public class Credit : MonoBehaviour
{
    GameObject credits;
    GameObject canvas;
    Behaviour move;
    Behaviour anim;

    void Start()
    {
        credits = GameObject.Find("Credits");
        canvas = GameObject.Find("Canvas");
        move = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        anim = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();
    }

    public void CredditsButton()
    {
        canvas.SetActive(false);
        credits.SetActive(true);
        move.enabled = false;
        anim.enabled = false;
    }
}
