/*
 * Handles a falling stone's collisions. Landing on an object tagged Grindys shows the particles,
 * destroys plane, destroys target half a second later and turns off the box collider. Hitting one
 * tagged Žaidėjas stops the player's Animator, AnimatorControl and JudėjimasMobile, and destroys
 * the KrentantysAkmenys component on Vidinis.
 */
using UnityEngine;

public class CollideAkmenys : MonoBehaviour
{

    public GameObject plane;
    public GameObject particles;

    public GameObject target;

    BoxCollider coll;
    Animator anim;

    Behaviour animscript;
    Behaviour movescript;
    Behaviour ak;

    void Start()
    {
        anim = (GameObject.Find("Žaidėjas")).GetComponent<Animator>();
        animscript = (GameObject.Find("Žaidėjas")).GetComponent<AnimatorControl>();
        movescript = (GameObject.Find("Player")).GetComponent<JudėjimasMobile>();
        ak = (GameObject.Find("Vidinis")).GetComponent<KrentantysAkmenys>();
        coll = gameObject.GetComponent<BoxCollider>();
    }


    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Grindys")
        {

            particles.SetActive(true);
            Destroy(plane);

            Destroy(target, 0.5f);

            // With the collider off, the landed stone raises no further collisions.
            coll.enabled = false;
        }

        if (col.gameObject.tag == "Žaidėjas")
        {

            anim.enabled = false;
            animscript.enabled = false;
            movescript.enabled = false;

            Destroy(ak);
        }


    }
}
