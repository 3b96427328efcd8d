/*
 * Freezes the player on start by disabling its movement and animation components, hides ButtonB
 * after 0.3 seconds, and after 0.67 seconds hides ResetIcon and turns both components back on.
 */
using UnityEngine;

public class RestFadeout : MonoBehaviour {

    public float timer;

    private GameObject resets;
    private Behaviour anims;
    private Behaviour move;
    private GameObject button;
	void Start () {
        resets = GameObject.Find("ResetIcon");
        move = GameObject.Find("Player").GetComponent<JudėjimasMobile>();
        anims = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();
        button = GameObject.Find("ButtonB");

        move.enabled = false;
        anims.enabled = false;

	}
	
	void Update () {
        timer += Time.deltaTime;

        if (timer >= 0.3f) {
            button.SetActive(false);
        }

        // Both thresholds stay passed, so these assignments repeat every frame.
        if (timer >= 0.67f) {
            resets.SetActive(false);
            move.enabled = true;
            anims.enabled = true;
        }
	}
}
