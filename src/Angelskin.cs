/*
 * Choosing the angel skin sets SkinPasirinkimas.skin to 4 and shows the ResetI object.
 */
using UnityEngine;

public class Angelskin : MonoBehaviour {

    private GameObject resetI;
    void Awake () {
        resetI = GameObject.Find("ResetI");
	}
	
    public void angelB() {
        SkinPasirinkimas.skin = 4;
        resetI.SetActive(true);
    }
}
