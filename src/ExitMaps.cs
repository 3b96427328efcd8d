/*
 * ExitButoon closes the map panel, brings back the Canvas and re-enables the JudėjimasMobile and
 * AnimatorControl that MapButton.MapOn disabled.
 */
using UnityEngine;

public class ExitMaps : MonoBehaviour
{
    GameObject maps;
    GameObject canvas;
    Behaviour move;
    Behaviour anim;

    void Start()
    {
        maps = GameObject.Find("MapPanel");
        canvas = GameObject.Find("Canvas");
        move = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        anim = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();
    }
    public void ExitButoon()
    {
        canvas.SetActive(true);
        maps.SetActive(false);
        move.enabled = true;
        anim.enabled = true;
    }
}
