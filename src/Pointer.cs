/*
 * Hides this object's image and the Linija and Swipe objects at start, then shows all three once
 * six seconds have passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pointer : MonoBehaviour {

 
    private GameObject swipe;
    private GameObject line;
    public float timer;
    private Image image;
    void Start() {
       image = GetComponent<Image>();
        image.enabled = false;

        line = GameObject.Find("Linija");
        swipe = GameObject.Find("Swipe");
        line.SetActive(false);
        swipe.SetActive(false);
    }

    void Update() {
        timer += Time.deltaTime;
        // The timer keeps growing, so after six seconds they are reactivated every frame.
        if (timer >= 6.0f) {
            image.enabled = true;
            line.SetActive(true);
            swipe.SetActive(true);
        }
    }
}
