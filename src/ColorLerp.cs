/*
 * Fades this renderer's material from a lighter tint to a darker one as time passes.
 */
using UnityEngine;

public class ColorLerp : MonoBehaviour
{
    Renderer color;
    public float smooth;
    void Start()
    {
        color = GetComponent<Renderer>();
    }

    void Update()
    {
        smooth += Time.deltaTime;
        // Lerp clamps above 1, so the end color is reached once smooth is about 1.67.
        color.material.color = Color.Lerp(new Color(0.455f, 0.600f, 0.314f), new Color(0.255f, 0.29f, 0.22f), (smooth * 0.6f));
    }
}
