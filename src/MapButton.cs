/*
 * Opens the map panel. Start finds MapPanel while it is active and then hides it. MapOn shows it,
 * freezes movement and turning, hides Point and sets PagrValdymas.mapsOff to 1, which PagrValdymas
 * saves and uses to hide NewM.
 */
using UnityEngine;

public class MapButton : MonoBehaviour
{
    GameObject mapPanel;
    GameObject point;
    Behaviour move;
    Behaviour anim;

    void Start()
    {
        mapPanel = GameObject.Find("MapPanel");
        move = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        anim = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();
        point = GameObject.Find("Point");
        mapPanel.SetActive(false);
    }

    public void MapOn()
    {
        mapPanel.SetActive(true);
        move.enabled = false;
        anim.enabled = false;
        point.SetActive(false);
        PagrValdymas.mapsOff = 1;
    }
}
