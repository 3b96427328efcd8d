/*
 * Steps the wardrobe one skin to the left, the reverse of the order Desine uses, by swapping the
 * active preview group and buy button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kaire : MonoBehaviour {

    private GameObject def, bea, ast, ang, roc, spo;
	private GameObject defb, beab, astb, angb, rocb, spob;

	void Start () {
	// GameObject.Find only returns active objects, so these lookups depend on every group still
	// being active when this Start runs.
	def = GameObject.Find ("defaults"); bea = GameObject.Find ("beachs"); ast = GameObject.Find ("astronauts"); ang = GameObject.Find ("angels"); roc = GameObject.Find ("rockers"); spo = GameObject.Find ("spookys");
	defb = GameObject.Find ("DefaultB"); beab = GameObject.Find ("BeachB"); astb = GameObject.Find ("AstronautB"); angb = GameObject.Find ("AngelB"); rocb = GameObject.Find ("RockerB"); spob = GameObject.Find ("SpookyB");
	}

public void Kaires(){

	// Only the first active group moves back one step; when default is showing no branch matches
	// and nothing changes.
	if(bea.activeInHierarchy){
			bea.SetActive(false);
			def.SetActive(true);
		beab.SetActive(false); defb.SetActive (true); 
	}
		else if(ast.activeInHierarchy){
			ast.SetActive(false); bea.SetActive(true);
			astb.SetActive(false); beab.SetActive (true);
		}
		else if(ang.activeInHierarchy){
			ang.SetActive(false); ast.SetActive(true);
			angb.SetActive(false); astb.SetActive (true);
		}
		else if(roc.activeInHierarchy){
			roc.SetActive(false); ang.SetActive(true);
			rocb.SetActive(false); angb.SetActive (true);
		}
		else if(spo.activeInHierarchy){
			spo.SetActive(false); roc.SetActive(true);
			spob.SetActive(false); rocb.SetActive (true);
		}

	}

}
