/*
 * ResetButton shows the hidden ResetI object. While this object is active, Update hides the Canvas
 * on every frame.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
    GameObject resetI;
    GameObject canvastxt;

    void Start()
    {
        resetI = GameObject.Find("ResetI");
        resetI.SetActive(false);
        canvastxt = GameObject.Find("Canvas");
    }

    void Update()
    {
        if (gameObject.activeInHierarchy)
        {
            canvastxt.SetActive(false);
        }
    }

    public void ResetButton()
    {
        resetI.SetActive(true);
    }
}
