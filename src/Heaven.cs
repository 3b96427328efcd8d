/*
 * Shows the Mapchanger object at once, then after 0.35 seconds sets MapPasirinkimas.map to 7, the
 * value that activates HeavenM.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Heaven : MonoBehaviour
{
    GameObject mapCh;
    void Awake()
    {
        mapCh = GameObject.Find("Mapchanger");
    }

    public void HeavenM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(.35f);
        MapPasirinkimas.map = 7;
    }
}
