/*
 * First description line of the difficulty screen, which the difficulty buttons write into. It
 * starts blank and hidden and is placed by offset like the other menu items.
 */
using UnityEngine;

public class text1_dfclt_submenu_mm : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Awake () {
		// Done in Awake because Unity runs every Awake before any Start, and the buttons' Start
		// may already write to this reference.
		MainMenuGlobClass.SetReferenceText1DfcltSubmenuMmObj(this.gameObject);
	}
	
	void Start () {
		MainMenuGlobClass.ListDifficult.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		// Cleared here; only the selected difficulty button fills it.
		this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}
