using UnityEngine;

public class Susitraukti : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Eases the object toward y -0.23, covering a deltaTime share of the remaining distance
        // each frame.
        transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(gameObject.transform.position.x, -0.23F, gameObject.transform.position.z), Time.deltaTime);
    }
}
