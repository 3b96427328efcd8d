/*
 * Choosing the winter map shows Mapchanger at once, then sets MapPasirinkimas.map to 4 after 0.35
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Winter : MonoBehaviour {

    private GameObject mapCh;

    private void Awake() {
     mapCh = GameObject.Find("Mapchanger");
    }

    public void WintertM() {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine() {
        yield return new WaitForSeconds(0.35f);
        MapPasirinkimas.map = 4;
    }
}
