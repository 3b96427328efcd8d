/*
 * Runs a spawner that places copies of two prefabs at height 15 on a grid of integer positions,
 * while gold is placed and cleared on a ten-second cycle. Update registers fourteen repeating
 * timers whenever spawn equals 1. SpawnObjectSekti counts its own calls in count, and on every
 * fifth call up to twenty it cancels all timers, shortens the interval greitis by 0.5 and sets
 * spawn back to 1. The next frame then registers everything again at the faster rate.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;  

public class KrentantysAkmenys : MonoBehaviour
{

    public GameObject targetPirmas;
    public GameObject targetAntras;
    public GameObject gold;
    public GameObject target;
    public Text countText;
    public Text countTextEnd;
    public static int count;
    /// <summary>
    /// Overwritten to 1 in Start; Update treats 1 as the signal to register the spawn timers and 0
    /// as already registered.
    /// </summary>
    public float spawn = 1.690701F;
    public float greitis;
    public float restart;


    void Start()
    {
        // Gold appears every ten seconds from the 10 s mark, and the clearing runs on its own
        // ten-second beat starting five seconds after the first gold.
        InvokeRepeating("SpawnGold", 10.0f, 10.0f);
        InvokeRepeating("DestroyGold", 15.0f, 10.0f);
        count = 0;
        SetCountText();
        spawn = 1;
        restart = 1;
        // Starting interval in seconds; with 0.5 cuts at counts 5, 10, 15 and 20 it goes 3.690701,
        // 3.190701, 2.690701, 2.190701, 1.690701.
        greitis = 3.690701F;
    }

    void Update()
    {
        // spawn is set to 0 right after registering, so the timers are added once per round rather
        // than every frame.
        if (spawn == 1)
        {
            // Each timer first fires between 2.1 and 3.3 seconds after registration, then every
            // greitis seconds.
            InvokeRepeating("SpawnObjectPirmas", 2.5f, greitis);
            InvokeRepeating("SpawnObjectAntras", 2.2f, greitis);
            InvokeRepeating("SpawnObjectTrecias", 2.1f, greitis);
            InvokeRepeating("SpawnObjectKetvirtas", 2.4f, greitis);
            InvokeRepeating("SpawnObjectPenktas", 2.9f, greitis);
            InvokeRepeating("SpawnObjectSestas", 2.8f, greitis);
            InvokeRepeating("SpawnObjectSeptintas", 3f, greitis);
            InvokeRepeating("SpawnObjectAstuntas", 2.9f, greitis);
            InvokeRepeating("SpawnObjectDevintas", 2.3f, greitis);
            InvokeRepeating("SpawnObjectDesimtas", 2.7f, greitis);
            InvokeRepeating("SpawnObjectVenuoliktas", 3f, greitis);
            InvokeRepeating("SpawnObjectDvyliktas", 2.1f, greitis);
            InvokeRepeating("SpawnObjectTryliktas", 2.6f, greitis);
            InvokeRepeating("SpawnObjectSekti", 3.3f, greitis);
            spawn = 0;
        }
    }

    void SpawnObjectPirmas()
    {
        // With integer arguments Random.Range excludes the maximum, so here x is always -2 and the
        // value named cubey, used as z, is -2 or -1.
        float cubex = Random.Range(-2, -1);
        float cubey = Random.Range(-2, 0);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectAntras()
    {
        float cubex = Random.Range(-1, 0);
        float cubey = Random.Range(-2, 0);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectTrecias()
    {
        float cubex = Random.Range(0, 1);
        float cubey = Random.Range(-2, 0);
        Instantiate(targetPirmas, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectKetvirtas()
    {
        float cubex = Random.Range(1, 2);
        float cubey = Random.Range(-2, 0);
        Instantiate(targetPirmas, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }


    void SpawnObjectPenktas()
    {
        float cubex = Random.Range(2, 3);
        float cubey = Random.Range(-2, 0);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    /// <summary>
    /// Same x bands as the five methods above with z now 1 or 2, so the thirteen random placements
    /// together can reach every integer cell from -2 to 2 on both axes.
    /// </summary>
    void SpawnObjectSestas()
    {
        float cubex = Random.Range(-2, -1);
        float cubey = Random.Range(1, 3);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectSeptintas()
    {
        float cubex = Random.Range(-1, 0);
        float cubey = Random.Range(1, 3);
        Instantiate(targetPirmas, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectAstuntas()
    {
        float cubex = Random.Range(0, 1);
        float cubey = Random.Range(1, 3);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectDevintas()
    {
        float cubex = Random.Range(1, 2);
        float cubey = Random.Range(1, 3);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectDesimtas()
    {
        float cubex = Random.Range(2, 3);
        float cubey = Random.Range(1, 3);
        Instantiate(targetPirmas, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    /// <summary>
    /// Together with the two methods below this fills the z = 0 row: x is -2 or -1 here, 1 or 2 in
    /// Dvyliktas and 0 in Tryliktas.
    /// </summary>
    void SpawnObjectVenuoliktas()
    {
        float cubex = Random.Range(-2, 0);
        float cubey = Random.Range(0, 1);
        Instantiate(targetPirmas, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectDvyliktas()
    {
        float cubex = Random.Range(1, 3);
        float cubey = Random.Range(0, 1);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnObjectTryliktas()
    {
        float cubex = Random.Range(0, 1);
        float cubey = Random.Range(0, 1);
        Instantiate(targetAntras, new Vector3(cubex, 15, cubey), Quaternion.identity);
    }

    void SpawnGold()
    {
        // Integer range -2 to 2 on both axes at height 0.6, the same 5 by 5 grid of cells the
        // other placements use.
        float cubex = Random.Range(-2, 3);
        float cubey = Random.Range(-2, 3);
        Instantiate(gold, new Vector3(cubex, 0.6F, cubey), Quaternion.identity);
    }

    public void SpawnObjectSekti()
    {
        // Aims at the target's position offset by -2 and rounded: a target at x 1.3, z 0.6 gives a
        // spawn at x -1, z -1.
        Instantiate(targetAntras, new Vector3(Mathf.Round(target.transform.position.x - 2), 15, Mathf.Round(target.transform.position.z - 2)), Quaternion.identity);
        count++;
        SetCountText();
        // Counts past 20 never match, so the interval stops shrinking at 1.690701 seconds.
        if (count == 5 || count == 10 || count == 15 || count == 20)
        {
            // Every timer is cancelled before spawn returns to 1, because the next Update adds a
            // full new set and old ones would otherwise keep firing alongside it.
            CancelInvoke("SpawnObjectPirmas");
            CancelInvoke("SpawnObjectAntras");
            CancelInvoke("SpawnObjectTrecias");
            CancelInvoke("SpawnObjectKetvirtas");
            CancelInvoke("SpawnObjectPenktas");
            CancelInvoke("SpawnObjectSestas");
            CancelInvoke("SpawnObjectSeptintas");
            CancelInvoke("SpawnObjectAstuntas");
            CancelInvoke("SpawnObjectDevintas");
            CancelInvoke("SpawnObjectDesimtas");
            CancelInvoke("SpawnObjectVenuoliktas");
            CancelInvoke("SpawnObjectDvyliktas");
            CancelInvoke("SpawnObjectDvyliktas");
            CancelInvoke("SpawnObjectTryliktas");
            CancelInvoke("SpawnObjectSekti");
            greitis = greitis - 0.5F;
            restart = 0;
            spawn = 1;
        }
    }

    void SetCountText()
    {
        countText.text = string.Empty + count.ToString();
        countTextEnd.text = string.Empty + count.ToString();
    }

    void DestroyGold()
    {
        // GameObject.Find returns one active object with this name, so each call removes at most
        // one gold piece.
        Destroy(GameObject.Find("Gold(Clone)"));
    }
}
