/*
 * Selects map 6 after a 0.35-second delay while showing Mapchanger, like the other map buttons,
 * and also enables its Button once SwampPirkti.swOff reports the swamp bought.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Swamp : MonoBehaviour
{
    GameObject mapCh;
    Button pirkti;
    void Awake()
    {
        mapCh = GameObject.Find("Mapchanger");
        pirkti = GameObject.Find("Swamp").GetComponent<Button>();
        if (SwampPirkti.swOff == 1)
        {
            pirkti.enabled = true;
        }
    }

    public void SwampM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    private void Update()
    {
        // Polled every frame because SwampPirkti sets only the static flag and holds no reference
        // to this Button; Awake's check may run before SwampPirkti.Start has loaded it.
        if (SwampPirkti.swOff == 1)
        {
            pirkti.enabled = true;
        }
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(.35f);
        MapPasirinkimas.map = 6;
    }
}
