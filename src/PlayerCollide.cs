using UnityEngine;

/// <summary>
/// Over time squashes the object to a height of 0.1 and lowers it to y 0.47.
/// </summary>
public class PlayerCollide : MonoBehaviour
{
    public float speed;

    void Update()
    {
        // Scales the easing by the frame's time, so its speed does not depend on the frame rate.
        transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(transform.localScale.x, 0.1F, transform.localScale.z), speed * Time.deltaTime);
        transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, 0.47F, transform.position.z), speed * Time.deltaTime);
    }
}
