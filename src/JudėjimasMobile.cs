/*
 * Moves the player one cell per swipe on a grid of whole-number positions from 0 to 4 on x and z.
 * Update classifies a quick, long-enough swipe into one of four directions and picks an endPos one
 * unit away, unless the player stands on that side's edge. It then lerps the position from
 * startPos to endPos over the following frames. The first swipe also starts the round: it enables
 * KrentantysAkmenys, hides the menu buttons and pointer, and enables the Count and scoreText
 * animators. justJump is raised during each move and read by AnimatorControl.
 */
using UnityEngine;

public class JudėjimasMobile : MonoBehaviour
{

    private float fingerStartTime = 0.0f;
    private Vector2 fingerStartPos = Vector2.zero;

    private float minSwipeDist = 50.0f;
    private float maxSwipeTime = 0.5f;

    private bool isSwipe;

    /// <summary>
    /// currentLerpTime grows by five times deltaTime against a lerpTime of 1, so a move takes about
    /// 0.2 seconds of game time.
    /// </summary>
    private float lerpTime;
    private float currentLerpTime;

    private Vector3 startPos;
    private Vector3 endPos;

    /// <summary>
    /// Progress of the current move. Starting at 1 lets the very first swipe begin a move.
    /// </summary>
    private float perc = 1f;

    private bool firstInput;

    public bool justJump;

    Behaviour akmenys;

    GameObject musicB;
    GameObject creditsB;
    GameObject mapB;

    Behaviour count;
    Behaviour hScore;

    GameObject pointer;

    public AudioClip bumb;

    AudioSource source;

    void Start()
    {
        akmenys = (GameObject.Find("Vidinis")).GetComponent<KrentantysAkmenys>();

        musicB = GameObject.Find("MusicB");
        mapB = GameObject.Find("MapB");
        creditsB = GameObject.Find("CreditsB");
        musicB = GameObject.Find("Mus");

        source = GetComponent<AudioSource>();

        count = (GameObject.Find("Count")).GetComponent<Animator>();
        count.enabled = false;
        hScore = (GameObject.Find("scoreText")).GetComponent<Animator>();
        hScore.enabled = false;

        pointer = GameObject.Find("Point");
    }

    void Update()
    {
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

                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;


                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            // Horizontal swipes move along z (left adds 1, right subtracts 1), and
                            // vertical swipes move along x (up adds 1, down subtracts 1).
                            if (swipeType.x != 0)
                            {
                                
                                // The target advances only when the player sits exactly on the
                                // previous endPos, so a swipe made mid-move does not push the
                                // target further.
                                if (swipeType.x < 0 && gameObject.transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1);
                                }

                                // Edge rule: at z = 4 a left swipe sets endPos to the current
                                // cell, so at (2, 0, 4) the target stays (2, 0, 4) instead of (2,
                                // 0, 5). The same pattern blocks right at z = 0, up at x = 4 and
                                // down at x = 0, and it matches only exact positions with y = 0.
                                for (int i = -1; i < 5; i++)
                                {
                                    if (transform.position == new Vector3(i, 0, 4) && swipeType.x < 0)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                                if (swipeType.x > 0 && gameObject.transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1);
                                }

                                for (int i = -1; i < 5; i++)
                                {
                                    if (transform.position == new Vector3(i, 0, 0) && swipeType.x > 0)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                            }

                            if (swipeType.y != 0)
                            {
                                if (swipeType.y > 0 && gameObject.transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x + 1, transform.position.y, transform.position.z);
                                }

                                for (int i = -1; i < 5; i++)
                                {
                                    if (transform.position == new Vector3(4, 0, i) && swipeType.y > 0)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                                if (swipeType.y < 0 && gameObject.transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x - 1, transform.position.y, transform.position.z);
                                }

                                for (int i = -1; i < 5; i++)
                                {
                                    if (transform.position == new Vector3(0, 0, i) && swipeType.y < 0)
                                    {
                                        endPos = transform.position;
                                    }
                                }
                            }

                            // Every valid swipe plays bumb and repeats the round-start changes,
                            // which set the same state each time.
                            if (swipeType.x < 0 || swipeType.x > 0 || swipeType.y > 0 || swipeType.y < 0)
                            {
                                source.PlayOneShot(bumb, 1f);

                                akmenys.enabled = true;

                                mapB.SetActive(false);
                                creditsB.SetActive(false);
                                musicB.SetActive(false);

                                count.enabled = true;
                                hScore.enabled = true;

                                pointer.SetActive(false);

                                // Only when perc is 1 does a swipe restart the timer and raise
                                // firstInput and justJump. firstInput then stays true, so the lerp
                                // below runs on every later frame.
                                if (perc == 1)
                                {
                                    lerpTime = 1;
                                    currentLerpTime = 0;
                                    firstInput = true;
                                    justJump = true;
                                }
                                
                            }

                            // startPos is taken on every valid swipe, including one made during a
                            // move.
                            startPos = gameObject.transform.position;

                        }

                        break;

                }
            }
        }


        if (firstInput)
        {
            // Example: at 60 frames per second, perc rises about 0.083 per frame and passes 0.8 on
            // the tenth frame; Lerp clamps once perc exceeds 1.
            currentLerpTime += Time.deltaTime * 5;
            perc = currentLerpTime / lerpTime;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, perc);

            // Snapping to 1 after 0.8 lets the check above accept the next swipe before the move
            // visually ends.
            if (perc > 0.8)
            {
                perc = 1;
            }

            // Mathf.Round sends 0.5 to 0, so justJump clears once perc exceeds 0.5, about halfway
            // through the move.
            if (Mathf.Round(perc) == 1)
            {
                justJump = false;
            }

        }

    }
}
