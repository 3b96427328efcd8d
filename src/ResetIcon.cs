/*
 * Loads the Reset scene half a second after this object starts updating.
 */
using UnityEngine;

public class ResetIcon : MonoBehaviour {

    public float timer;

	void Start () {
	}
	
	void Update () {
        timer += Time.deltaTime;

        if (timer >= 0.5f) {
            Application.LoadLevel("Reset");
        }
	}
}
