/*
 * Runs a minute counter saved to PlayerPrefs, and a death sequence. While minutes is at least 1,
 * seconds count down and the free button is disabled; at 0 the count stops and the button is
 * enabled.
 */
using UnityEngine.UI;
using UnityEngine;

public class Timer : MonoBehaviour {

    
	public static float minutes = 20;
	public float seconds = 59;
	public Text laikmatis;

    private Button freeB;

	public float deadcount;
	private GameObject dvidesitT;

	private GameObject dead;
	private Animator anim;

    public AudioClip ouch;
    private AudioSource source;

	void Start () {
        anim = GameObject.Find("Žaidėjas").GetComponent<Animator>();
        freeB = GameObject.Find("FreeButton").GetComponent<Button>();

        PlayerPrefs.GetFloat("minsPref");
        // An unsaved key reads as 0, so a first run starts with minutes at 0.
        minutes = PlayerPrefs.GetFloat("minsPref");

        PlayerPrefs.GetFloat("secPref");
        seconds = PlayerPrefs.GetFloat("secPref");

       dead = GameObject.Find("Dead");
		dead.SetActive (false);

        source = GetComponent<AudioSource>();
        source.enabled = false;
	}
	
	void Update () {
        PlayerPrefs.SetFloat("minsPref", Timer.minutes);
        PlayerPrefs.SetFloat("secPref", seconds);

        if (minutes >= 1){
			seconds -= Time.deltaTime;
            freeB.enabled = false;
        }
		else{
            freeB.enabled = true;
        }

		// Each 59-second cycle removes one minute, down to 0, where the seconds stop.
		if (seconds <= 0) {
			minutes = Mathf.Max(minutes - 1, 0);
			seconds = 59;
		}


		// Pads single digits, so 5 minutes shows as 05.
		if (minutes >= 10) {
			laikmatis.text = "" + minutes;
		} else {
			laikmatis.text = "0" + minutes;
		}


		if (minutes <= -1) {
			minutes = 20;
		}

		// Once the Animator is off, deadcount grows each frame, and the Dead object is shown while
		// deadcount is between 1 and 1.2 seconds.
		if(!anim.enabled) {
		deadcount += Time.deltaTime; }

        if(!anim.enabled) {
            source.enabled = true;
        }


        if (deadcount >= 1f && deadcount <= 1.2f){
			dead.SetActive (true);
		}


		}
}
