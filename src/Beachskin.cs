/*
 * Choosing the beach skin sets SkinPasirinkimas.skin to 2 and shows the ResetI object.
 */
using UnityEngine;

public class Beachskin : MonoBehaviour {

    private GameObject resetI;
	void Awake () {
        resetI = GameObject.Find("ResetI");
	}
	
    public void beachB() {
        SkinPasirinkimas.skin = 2;
        resetI.SetActive(true);
    }
}
