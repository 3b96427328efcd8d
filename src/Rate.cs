/*
 * RateP opens a fixed market link through Application.OpenURL.
 */
using UnityEngine;

public class Rate : MonoBehaviour
{
    public void RateP()
    {
        Application.OpenURL("market://details?id=com.FallingDanger.Game");
    }
}
