/*
 * Shows the Mapchanger object at once, then after 0.35 seconds sets MapPasirinkimas.map to 1, the
 * value that activates DefaultM.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Default : MonoBehaviour
{
    GameObject mapCh;
    void Awake()
    {
        mapCh = GameObject.Find("Mapchanger");
    }

    public void DefaultM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(.35f);
        MapPasirinkimas.map = 1;
    }
}
