/*
 * Share calls SPAndroidShare.ShareScreenBytes with two fixed text strings and false.
 */
using UnityEngine;
using StuckPixel;

public class TestShare : MonoBehaviour {

	void Start () {
	
	}

    public void Share() {
        SPAndroidShare.ShareScreenBytes("Check out this game!", "Can you beat my score?", false);
    }
	
}
