using UnityEngine;

/// <summary>
/// Selects costume 4 and shows the ResetI object.
/// </summary>
public class Angelskin : MonoBehaviour {

    private GameObject resetI;
    void Start () {
        resetI = GameObject.Find("ResetI");
	}
	
    public void angelB() {
        SkinPasirinkimas.skin = 4;
        resetI.SetActive(true);
    }
}
