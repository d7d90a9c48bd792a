using UnityEngine;
using UnityEngine.Events;

// Handler to clicking event at some interactivity on menu in scene.
//
public class btn_render_menu_class : MonoBehaviour 
{
	private float TimeMDownFireOnce;

	#region Field Ide
	public int id_menu;
	public int btn_num;
	public int state_btn;
	#endregion

	#region Monobehaviours Events
	void Start()
	{
		TimeMDownFireOnce = Time.time;
	}
	#endregion

	#region Public Function
	void mOnMouseDown()
	{
		UserDefinedClass.BtnRenderMenuPressed(id_menu, btn_num, state_btn);	
	}
	
	void OnMouseDown()
	{
		// Clicks within 0.05 s of the last handled one, or of Start, are ignored. Objects with
		// button_chang_img_behav report the press through that script instead.
		if(TimeMDownFireOnce + 0.05 < Time.time
		   && gameObject.GetComponent<button_chang_img_behav>() == null) // Don't fire once if this object cant change image by self-script - get this event separate
		{
			// A hotControl of 0 means no IMGUI control holds the mouse.
			if(UnityEngine.GUIUtility.hotControl == 0)
			{
				UserDefinedClass.BtnRenderMenuPressed(id_menu, btn_num, state_btn);
			}
			
			TimeMDownFireOnce = Time.time;
		}
	 	// Next event - see button_chang_img_behav - pressed
	}
	#endregion
}
