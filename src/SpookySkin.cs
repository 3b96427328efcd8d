/*
 * Choosing the spooky skin sets SkinPasirinkimas.skin to 6 and shows the ResetI object.
 */
using UnityEngine;

public class SpookySkin : MonoBehaviour {

    private GameObject resetI;
	
    void Awake () {
        resetI = GameObject.Find("ResetI");
    }
	
    public void spookyB() {
        SkinPasirinkimas.skin = 6;
        resetI.SetActive(true);
    }


}
