/*
 * Counts gold pickups: it starts from the saved total in GoldScore.goldScore, adds one per
 * collision with a Gold-tagged object, and mirrors the total into two text fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GoldScript : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public static int gold;
    public AudioClip ding;
    AudioSource source;
    GameObject vienasT;
    void Start()
    {
        gold = GoldScore.goldScore;
        SetGoldText();
        source = GetComponent<AudioSource>();
        // The lookup has to come before hiding the object, since GameObject.Find skips inactive
        // objects.
        vienasT = GameObject.Find("VienasT");
        vienasT.SetActive(false);
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Gold")
        {
            gold++;
            SetGoldText();
            // Removes the gold piece that was hit.
            Destroy(col.gameObject);
            source.PlayOneShot(ding, 1F);
            vienasT.SetActive(true);
        }
    }

    void SetGoldText()
    {
        goldText.text = string.Empty + gold.ToString();
        goldTextEnd.text = string.Empty + gold.ToString();
    }
}
