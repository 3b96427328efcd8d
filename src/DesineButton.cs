/*
 * Steps the map preview one place forward through the order Default, Desert, Space, Winter,
 * Island, Swamp, Heaven, Spooky by deactivating the active object and activating the next. Only
 * the first active object in that order is moved; when Spooky is showing, no branch matches and
 * nothing changes.
 */
using UnityEngine;

public class DesineButton : MonoBehaviour
{
    GameObject swa;
    GameObject isl;
    GameObject hea;
    GameObject win;
    GameObject def;
    GameObject des;
    GameObject space;
    GameObject spo;

    /// <summary>
    /// GameObject.Find only returns active objects, so these lookups have to run while all eight
    /// are still active, before KaireButton hides seven of them.
    /// </summary>
    private void Awake()
    {
        swa = GameObject.Find("Swamp");
        isl = GameObject.Find("Island");
        hea = GameObject.Find("Heaven");
        win = GameObject.Find("Winter");
        def = GameObject.Find("Default");
        des = GameObject.Find("Desert");
        space = GameObject.Find("Space");
        spo = GameObject.Find("Spooky");
    }

    public void Desine()
    {
        if (def.activeInHierarchy)
        {
            des.SetActive(true);
            def.SetActive(false);
        }
        else if (des.activeInHierarchy)
        {
            des.SetActive(false);
            space.SetActive(true);
        }
        else if (space.activeInHierarchy)
        {
            space.SetActive(false);
            win.SetActive(true);
        }
        else if (win.activeInHierarchy)
        {
            win.SetActive(false);
            isl.SetActive(true);
        }
        else if (isl.activeInHierarchy)
        {
            isl.SetActive(false);
            swa.SetActive(true);
        }
        else if (swa.activeInHierarchy)
        {
            swa.SetActive(false);
            hea.SetActive(true);
        }
        else if (hea.activeInHierarchy)
        {
            hea.SetActive(false);
            spo.SetActive(true);
        }
    }
}
