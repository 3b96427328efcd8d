/*
 * Resumes play from the exit panel: hides ExitP, shows Canvas and Point, and re-enables the
 * player's movement and animation components.
 */
using UnityEngine;

public class ResumeGame : MonoBehaviour {

    private GameObject exitP;
    private Behaviour move;
    private Behaviour anim;
    private GameObject canvas;
    private GameObject point;
	/// <summary>
	/// All five lookups use GameObject.Find, so these objects must be active when Start runs.
	/// </summary>
	void Start () {
        exitP = GameObject.Find("ExitP");
        move = GameObject.Find("Player").GetComponent<JudėjimasMobile>();
        anim = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();
        canvas = GameObject.Find("Canvas");
        point = GameObject.Find("Point");
	}
	
	public void ResumeP() {
        exitP.SetActive(false);
        canvas.SetActive(true);
        move.enabled = true; anim.enabled = true; point.SetActive(true);
	}
}
