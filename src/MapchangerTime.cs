/*
 * Hides its own object after it has been active for 0.75 seconds, resetting the timer so the next
 * activation starts from zero.
 */
using UnityEngine;

public class MapchangerTime : MonoBehaviour
{
    public float time;

    void Awake()
    {
        
    }

    void Update()
    {
        time += Time.deltaTime;
        if(time >= 0.75f)
        {
            time = 0f;
            gameObject.SetActive(false);
        }
        
    }
}
