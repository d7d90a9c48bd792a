using UnityEngine;

public class element_vibration_class : MonoBehaviour {

     private Animator compAnim;

    // Use this for initialization
    void Start () {
        compAnim = GetComponent<Animator>();
        // Kept off until the first StartVibration, so the element does not animate while it is not
        // selected.
        compAnim.enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    // Use for start Vibration when id is seleted.
    public void StartVibration(bool b_horizont)
    {
        // compAnim is assigned in Start, so this must not be called before Start runs.
        if (!compAnim.enabled)
        {
            compAnim.enabled = true;
        }

        if (b_horizont)
        {
            compAnim.SetTrigger("F_scale_horizontal");
        }
        else
        {
            compAnim.SetTrigger("F_scale_vertical");
        }
        
    }

    // Use for stop element animation when elem are diselected.
    public void StopVibration()
    {
        compAnim.enabled = false;
    }
}
