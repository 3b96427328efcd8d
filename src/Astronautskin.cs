/*
 * Choosing the astronaut skin sets SkinPasirinkimas.skin to 3 and shows the ResetI object.
 */
using UnityEngine;

public class Astronautskin : MonoBehaviour {

    private GameObject resetI;
	void Awake () {
        resetI = GameObject.Find("ResetI");
	}
	
    public void astronautB() {
        SkinPasirinkimas.skin = 3;
        resetI.SetActive(true);
    }
}
