/*
 * Shows the map chosen in the static field map, which the map buttons set with values 1 to 8 and
 * which persists under the "mapPref" PlayerPrefs key. Start caches the eight map roots and the
 * directional light, hides all but DefaultM and loads the saved choice. Update saves map every
 * frame and activates the root matching it while hiding the other seven. Values outside 1 to 8
 * leave every object as it is.
 */
using UnityEngine;

public class MapPasirinkimas : MonoBehaviour
{
    GameObject swaM;
    GameObject islM;
    GameObject heaM;
    GameObject winM;
    GameObject defM;
    GameObject desM;
    GameObject spaceM;
    GameObject spoM;
    GameObject dLight;

    public static int map;
    /// <summary>
    /// The lookups come before the SetActive(false) calls because GameObject.Find only returns
    /// active objects.
    /// </summary>
    void Start()
    {
        swaM = GameObject.Find("SwampM");
        islM = GameObject.Find("IslandM");
        heaM = GameObject.Find("HeavenM");
        winM = GameObject.Find("WinterM");
        defM = GameObject.Find("DefaultM");
        desM = GameObject.Find("DesertM");
        spaceM = GameObject.Find("SpaceM");
        spoM = GameObject.Find("SpookyM");
        dLight = GameObject.Find("DirectionalLight");
        desM.SetActive(false);
        spaceM.SetActive(false);
        winM.SetActive(false);
        islM.SetActive(false);
        swaM.SetActive(false);
        heaM.SetActive(false);
        spoM.SetActive(false);
        PlayerPrefs.GetInt("mapPref");
        // A missing key reads as 0, which matches no branch in Update, so DefaultM stays in its
        // scene state until a choice is made.
        map = PlayerPrefs.GetInt("mapPref");

    }

    void Update()
    {
        // Saving every frame means the last choice is what the next Start restores.
        PlayerPrefs.SetInt("mapPref", map);
        // Map ids: 1 DefaultM, 2 DesertM, 3 SpaceM, 4 WinterM, 5 IslandM, 6 SwampM, 7 HeavenM, 8
        // SpookyM; the directional light is switched off for 3, 5 and 7 and on for the rest.
        if(map == 1)
        {
            defM.SetActive(true);
            desM.SetActive(false);
            spaceM.SetActive(false);
            winM.SetActive(false);
            islM.SetActive(false);
            swaM.SetActive(false);
            heaM.SetActive(false);
            spoM.SetActive(false);
            dLight.SetActive(true);
        }
        if(map == 2)
        {
            defM.SetActive(false);
            desM.SetActive(true);
            spaceM.SetActive(false);
            winM.SetActive(false);
            islM.SetActive(false);
            swaM.SetActive(false);
            heaM.SetActive(false);
            spoM.SetActive(false);
            dLight.SetActive(true);
        }
        if(map == 3)
        {
            defM.SetActive(false);
            desM.SetActive(false);
            spaceM.SetActive(true);
            winM.SetActive(false);
            islM.SetActive(false);
            swaM.SetActive(false);
            heaM.SetActive(false);
            spoM.SetActive(false);
            dLight.SetActive(false);
        }
        if(map == 4)
        {
            defM.SetActive(false);
            desM.SetActive(false);
            spaceM.SetActive(false);
            winM.SetActive(true);
            islM.SetActive(false);
            swaM.SetActive(false);
            heaM.SetActive(false);
            spoM.SetActive(false);
            dLight.SetActive(true);
        }
        if(map == 5)
        {
            defM.SetActive(false);
            desM.SetActive(false);
            spaceM.SetActive(false);
            winM.SetActive(false);
            islM.SetActive(true);
            swaM.SetActive(false);
            heaM.SetActive(false);
            spoM.SetActive(false);
            dLight.SetActive(false);
        }
        if(map == 6)
        {
            defM.SetActive(false);
            desM.SetActive(false);
            spaceM.SetActive(false);
            winM.SetActive(false);
            islM.SetActive(false);
            swaM.SetActive(true);
            heaM.SetActive(false);
            spoM.SetActive(false);
            dLight.SetActive(true);
        }
        if(map == 7)
        {
            defM.SetActive(false);
            desM.SetActive(false);
            spaceM.SetActive(false);
            winM.SetActive(false);
            islM.SetActive(false);
            swaM.SetActive(false);
            heaM.SetActive(true);
            spoM.SetActive(false);
            dLight.SetActive(false);
        }
        if(map == 8)
        {
            defM.SetActive(false);
            desM.SetActive(false);
            spaceM.SetActive(false);
            winM.SetActive(false);
            islM.SetActive(false);
            swaM.SetActive(false);
            heaM.SetActive(false);
            spoM.SetActive(true);
            dLight.SetActive(true);
        }
    }
}
