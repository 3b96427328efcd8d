/*
 * Steps the map preview one place back through Default, Desert, Space, Winter, Island, Swamp,
 * Heaven, Spooky, the reverse of DesineButton. Awake leaves only Default showing, so exactly one
 * preview is active at the start; when Default is showing, no branch matches and Kaire does
 * nothing.
 */
using UnityEngine;

public class KaireButton : MonoBehaviour
{
    GameObject swa;
    GameObject isl;
    GameObject hea;
    GameObject win;
    GameObject def;
    GameObject des;
    GameObject space;
    GameObject spo;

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
        // The seven are found before being hidden because GameObject.Find cannot see inactive
        // objects; DesineButton's lookups need the same objects still active when they run.
        des.SetActive(false);
        space.SetActive(false);
        win.SetActive(false);
        isl.SetActive(false);
        swa.SetActive(false);
        hea.SetActive(false);
        spo.SetActive(false);
    }
    public void Kaire()
    {
        if (des.activeInHierarchy)
        {
            def.SetActive(true);
            des.SetActive(false);
        }
        else if (space.activeInHierarchy)
        {
            space.SetActive(false);
            des.SetActive(true);
        }
        else if (win.activeInHierarchy)
        {
            win.SetActive(false);
            space.SetActive(true);
        }
        else if (isl.activeInHierarchy)
        {
            isl.SetActive(false);
            win.SetActive(true);
        }
        else if (swa.activeInHierarchy)
        {
            swa.SetActive(false);
            isl.SetActive(true);
        }
        else if (hea.activeInHierarchy)
        {
            hea.SetActive(false);
            swa.SetActive(true);
        }
        else if (spo.activeInHierarchy)
        {
            spo.SetActive(false);
            hea.SetActive(true);
        }
    }
}
