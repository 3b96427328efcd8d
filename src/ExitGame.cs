/*
 * Handles the Escape key as a chain of screens. Each press acts on the first match in a fixed
 * order. It closes credits, then closes the map. If neither is open and MapB is showing, it opens
 * the ExitP quit prompt and freezes the player. A press while only ExitP is open quits the
 * application.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
    GameObject mapB;

    GameObject exitP;

    Behaviour move;
    Behaviour anim;

    GameObject canvas;
    GameObject mapP;
    GameObject creditsP;

    GameObject point;


    void Start()
    {
        mapB = GameObject.Find("MapB");
        exitP = GameObject.Find("ExitP");
        // ExitP is found while still active, because GameObject.Find does not return inactive
        // objects.
        exitP.SetActive(false);

        move = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        anim = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();

        canvas = GameObject.Find("Canvas");
        mapP = GameObject.Find("MapPanel");
        creditsP = GameObject.Find("Credits");

        point = GameObject.Find("Point");
    }

    void Update()
    {
        // The else-if chain lets one press act on a single branch; with both credits and map open,
        // credits close first.
        if (Input.GetKeyDown(KeyCode.Escape) && creditsP.activeInHierarchy == true)
        {
            creditsP.SetActive(false);
            move.enabled = true;
            anim.enabled = true;
            canvas.SetActive(true);
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && mapP.activeInHierarchy == true)
        {
            mapP.SetActive(false);
            move.enabled = true;
            anim.enabled = true;

            point.SetActive(true);
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && mapB.activeInHierarchy == true)
        {
            // MapB is hidden by JudėjimasMobile on the first swipe, so this branch can open the
            // quit prompt only before play starts.
            exitP.SetActive(true);
            canvas.SetActive(false);
            move.enabled = false;
            anim.enabled = false;

            point.SetActive(false);
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && exitP.activeInHierarchy == true)
        {
            Application.Quit();
        }
    }
}
