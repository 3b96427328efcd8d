/*
 * Hides its own object once delay runs out, then resets delay to 2 so each later activation lasts
 * two seconds.
 */
using UnityEngine;

public class Issijungt : MonoBehaviour
{
    public float delay;

    void Start()
    {
        
    }

    void Update()
    {
        delay -= Time.deltaTime;
        if (delay <= 0)
        {
            delay = 2f;
            gameObject.SetActive(false);
        }
    }
}
