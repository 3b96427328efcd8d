/*
 * Choosing the rocker skin sets SkinPasirinkimas.skin to 5 and shows the ResetI object.
 */
using UnityEngine;

public class RockerSkin : MonoBehaviour {

    private GameObject resetI;
	void Awake () {
        resetI = GameObject.Find("ResetI");


	}
	
    public void rockerB() {
        SkinPasirinkimas.skin = 5;
        resetI.SetActive(true);
    }

}
