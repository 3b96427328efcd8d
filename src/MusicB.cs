/*
 * Sound toggle paired with MuteB. MusicP silences all audio through AudioListener.volume and swaps
 * this button for MuteB.
 */
using UnityEngine;

public class MusicB : MonoBehaviour
{
    GameObject muteB;

    void Start()
    {
        muteB = GameObject.Find("MuteB");

        muteB.SetActive(false);

        // At start, the button matching the current volume is the one left visible.
        if (AudioListener.volume == 0)
        {
            muteB.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    public void MusicP()
    {
        muteB.SetActive(true);
        gameObject.SetActive(false);

        AudioListener.volume = 0f;
    }
}
