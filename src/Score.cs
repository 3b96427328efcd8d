/*
 * Shows the saved top score on two labels and saves KrentantysAkmenys.count whenever it is higher.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {

    public Text scoreText;
    public Text scoreTextEnd;
    public int score;
    public int highScore;

	void Start () {

        PlayerPrefs.GetInt("scorePref");
        highScore = PlayerPrefs.GetInt("scorePref");
	}
	
	void Update () {
        scoreText.text = "TOP " + highScore;
        scoreTextEnd.text = "TOP " + highScore;

        // highScore is loaded only in Start, so a higher count is saved again every frame.
        if (KrentantysAkmenys.count >highScore) {
            PlayerPrefs.SetInt("scorePref", KrentantysAkmenys.count);
            scoreText.text = "TOP " + KrentantysAkmenys.count;
            scoreTextEnd.text = "TOP " + KrentantysAkmenys.count;

        }
	}

   
}
