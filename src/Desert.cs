/*
 * Shows the Mapchanger object at once, then after 0.35 seconds sets MapPasirinkimas.map to 2, the
 * value that activates DesertM.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Desert : MonoBehaviour
{
    GameObject mapCh;
    void Awake()
    {
        mapCh = GameObject.Find("Mapchanger");
    }

    public void DesertM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(.35f);
        MapPasirinkimas.map = 2;
    }
}
