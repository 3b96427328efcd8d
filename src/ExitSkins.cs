/*
 * Leaves the wardrobe by showing the Dead object and hiding the Wardrobe object.
 */
using UnityEngine;

public class ExitSkins : MonoBehaviour {

    private GameObject dead;
    private GameObject ward;
    void Start () {
        dead = GameObject.Find("Dead");
        ward = GameObject.Find("Wardrobe");

    }
	
    public void ExitSkinsB() {
        dead.SetActive(true);
        ward.SetActive(false);
    }
}
