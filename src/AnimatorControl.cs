/*
 * Drives the character model's Jump animation and facing. Each frame it copies the JudėjimasMobile
 * justJump flag into the Animator's Jump bool. It then reads touches with the same swipe test
 * JudėjimasMobile uses, so the model turns toward the direction the player moves. A swipe counts
 * only if it began with a Began touch, was not canceled, lasted under 0.5 seconds and covered more
 * than 50 pixels.
 */
using UnityEngine;

public class AnimatorControl : MonoBehaviour
{

    private float fingerStartTime = 0.0f;
    private Vector2 fingerStartPos = Vector2.zero;

    private float minSwipeDist = 50.0f;
    private float maxSwipeTime = 0.5f;

    private bool isSwipe;

    Animator anim;
    public GameObject thePlayer;

    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        // Looked up on thePlayer every frame, so that object must carry a JudėjimasMobile
        // component.
        JudėjimasMobile jump = thePlayer.GetComponent<JudėjimasMobile>();

        if (jump.justJump)
        {
            anim.SetBool("Jump", true);

        }

        else
        {
            anim.SetBool("Jump", false);

        }

        // The swipe start time and position are shared by all touches, so each Began overwrites
        // the values left by an earlier finger.
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        /* this is a new touch */
                        isSwipe = true;
                        fingerStartTime = Time.time;
                        fingerStartPos = touch.position;
                        break;

                    case TouchPhase.Canceled:
                        /* The touch is being canceled */
                        isSwipe = false;
                        break;

                    case TouchPhase.Ended:

                        float gestureTime = Time.time - fingerStartTime;
                        float gestureDist = (touch.position - fingerStartPos).magnitude;

                        Vector2 direction;

                        // Example: a touch that ends 0.3 seconds later and 80 pixels away passes;
                        // one of 40 pixels, or one lasting 0.6 seconds, leaves the rotation
                        // unchanged.
                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;


                            // The larger axis wins, so (60, -40) becomes right, and equal axes
                            // count as vertical. swipeType is a unit vector along one axis.
                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            // Left faces 90 degrees about Y, right -90, down 0 and up 180; only
                            // one of the four checks can match.
                            if (swipeType.x < 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
                            }


                            if (swipeType.x > 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, -90, 0);
                            }


                            if (swipeType.y < 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
                            }

                            if (swipeType.y > 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
                            }
                        }
                        break;

                }
            }
        }
    }
}
