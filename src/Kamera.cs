/*
 * Eases the camera toward kameraTarget in x and z each frame while holding its height at 6.49.
 */
using UnityEngine;

public class Kamera : MonoBehaviour
{
    public GameObject kameraTarget;
    Vector3 shouldPos;

    void Update()
    {
        // A t of Time.deltaTime closes that fraction of the remaining gap per frame, about one
        // sixtieth at 60 fps.
        shouldPos = Vector3.Lerp(gameObject.transform.position, kameraTarget.transform.position, Time.deltaTime);
        gameObject.transform.position = new Vector3(shouldPos.x, 6.49f, shouldPos.z);
    }
}
