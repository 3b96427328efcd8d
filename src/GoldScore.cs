/*
 * Mirrors GoldScript.gold into the "goldScorePref" PlayerPrefs key each frame and exposes the
 * stored value through goldScore.
 */
using UnityEngine;

public class GoldScore : MonoBehaviour
{

    public static int goldScore;
    void Start()
    {
        PlayerPrefs.GetInt("goldScorePref");
        goldScore = PlayerPrefs.GetInt("goldScorePref");
    }

    void Update()
    {
        // Reading before writing leaves goldScore one frame behind GoldScript.gold.
        goldScore = PlayerPrefs.GetInt("goldScorePref");
        PlayerPrefs.SetInt("goldScorePref", GoldScript.gold);
    }
}
