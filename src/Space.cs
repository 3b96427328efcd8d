/*
 * Shows the Mapchanger object at once, then after 0.35 seconds sets MapPasirinkimas.map to 3, the
 * value that activates SpaceM.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Space : MonoBehaviour
{
    GameObject mapCh;
    void Awake()
    {
        mapCh = GameObject.Find("Mapchanger");
    }

    public void SpaceM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(.35f);
        MapPasirinkimas.map = 3;
    }
}
