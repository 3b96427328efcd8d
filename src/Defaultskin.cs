/*
 * Choosing the default skin sets SkinPasirinkimas.skin to 1 and shows the ResetI object.
 */
using UnityEngine;

public class Defaultskin : MonoBehaviour {

    private GameObject resetI;
	void Awake () {

        resetI = GameObject.Find("ResetI");
    }

    public void defaultB() {
        SkinPasirinkimas.skin = 1;
        resetI.SetActive(true);
    }
}
