/*
 * MuteP restores full volume and swaps this button back for the MusicB button.
 */
using UnityEngine;

public class MuteB : MonoBehaviour
{
    GameObject musicB;

    void Awake()
    {
        musicB = GameObject.Find("MusicB");
    }

    public void MuteP()
    {
        musicB.SetActive(true);

        AudioListener.volume = 1f;

        gameObject.SetActive(false);
    }
}
