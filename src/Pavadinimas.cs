using UnityEngine;

/// <summary>
/// Runs the intro: about 3 s of silence, then the title animation with sound, then play unlocks
/// after 5 more seconds.
/// </summary>
public class Pavadinimas : MonoBehaviour
{
    Animator anim;
    Behaviour move;
    Behaviour anims;

    GameObject button;

    public float delay = 3f;

    void Start()
    {
        anim = GameObject.Find("Pavad").GetComponent<Animator>();
        anim.enabled = false;

        move = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        anims = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();
        

        button = GameObject.Find("ButtonB");

        move.enabled = false;
        anims.enabled = false;

        AudioListener.volume = 0f;
    }

    void Update()
    {
        delay -= Time.deltaTime;

        // The first step fires once, as its threshold passes, so a later mute holds; the others are
        // checked on every frame once theirs passes, so later steps fire after earlier ones.
        if (delay < 0 && !anim.enabled)
        {
            anim.enabled = true;
            AudioListener.volume = 1f;
        }

        if (delay < -5)
        {
            move.enabled = true;
            anims.enabled = true;

            button.SetActive(false);
        }

        // Turns itself off half a second after control unlocks, which ends this Update.
        if (delay < -5.5)
        {
            gameObject.SetActive(false);
        }
    }
}
