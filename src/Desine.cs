/*
 * Steps the wardrobe one skin to the right, in the order default, beach, astronaut, angel, rocker,
 * spooky, by swapping which preview group and which buy button are active. Start hides every group
 * and button except the default pair, so default is shown first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Desine : MonoBehaviour {

	private GameObject def, bea, ast, ang, roc, spo;
	private GameObject defb, beab, astb, angb, rocb, spob;

	void Start () {
	def = GameObject.Find ("defaults"); bea = GameObject.Find ("beachs"); ast = GameObject.Find ("astronauts"); ang = GameObject.Find ("angels"); roc = GameObject.Find ("rockers"); spo = GameObject.Find ("spookys");
	defb = GameObject.Find ("DefaultB"); beab = GameObject.Find ("BeachB"); astb = GameObject.Find ("AstronautB"); angb = GameObject.Find ("AngelB"); rocb = GameObject.Find ("RockerB"); spob = GameObject.Find ("SpookyB");

	// The lookups above must run before this, since GameObject.Find only returns active objects.
	bea.SetActive (false); ast.SetActive (false); ang.SetActive (false); roc.SetActive (false); spo.SetActive (false);
	beab.SetActive (false); astb.SetActive (false); angb.SetActive (false); rocb.SetActive (false); spob.SetActive(false);
	}

public void Desines(){

	// The else-if chain advances only the first active group, one step per call; when spooky is
	// showing no branch matches and nothing changes.
	if(def.activeInHierarchy){
			def.SetActive(false);
			bea.SetActive(true);
		defb.SetActive (false); beab.SetActive (true); 
	} 
		else if(bea.activeInHierarchy){
			bea.SetActive(false); ast.SetActive(true);
			beab.SetActive(false); astb.SetActive (true);
		}
		else if(ast.activeInHierarchy){
			ast.SetActive(false); ang.SetActive(true);
			astb.SetActive(false); angb.SetActive (true);
		}
		else if(ang.activeInHierarchy){
			ang.SetActive(false); roc.SetActive(true);
			angb.SetActive(false); rocb.SetActive (true);
		}
		else if(roc.activeInHierarchy){
			spo.SetActive(true); roc.SetActive(false);
			spob.SetActive(true); rocb.SetActive (false);
		}

	}

}
