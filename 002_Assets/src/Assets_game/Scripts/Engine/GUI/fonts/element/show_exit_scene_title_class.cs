/*
 * Shows a ManagerDialog title while the mouse is over this object's collider, and closes it when
 * the mouse leaves. Enter and exit events are each ignored within 0.07 seconds of the last
 * accepted one. A coroutine also closes the title if the cursor is found outside the collider
 * bounds while the title is still marked active.
 */
using UnityEngine;
using System.Collections;

public class show_exit_scene_title_class : MonoBehaviour 
{
	private string xmlTag = string.Empty;
	private float TimeMEnterFireOnce;
	private float TimeMLeaveFireOnce;

	public string showLayer = "Interface";
	private bool b_title_active;
	BoxCollider2D box2dcoll;



	private void Start()
	{
		TimeMEnterFireOnce = Time.time;
		TimeMLeaveFireOnce = Time.time;
		box2dcoll = GetComponent<BoxCollider2D>();
		StartCoroutine(ProcessExit());
	}


	public void SetXmlTagOfTitle( string tag)
	{
		xmlTag = tag;
	}


	private void OnMouseEnter()  
	{
		// A title is shown only after SetXmlTagOfTitle has given a non-empty tag.
		if(!string.IsNullOrEmpty(xmlTag) &&  (TimeMEnterFireOnce +0.07f < Time.time) )
		{
			TimeMEnterFireOnce = Time.time;
			b_title_active = true;
			Vector3 pos_v3 = Camera.main.ScreenToWorldPoint( Input.mousePosition);
			ManagerDialog.ShowTitleWithEffect(  string.Empty, xmlTag, pos_v3, showLayer);
		}
	}


	private void OnMouseExit()  
	{
		if(b_title_active &&  (TimeMLeaveFireOnce +0.07f < Time.time) )
		{
			b_title_active = false;
			TimeMLeaveFireOnce = Time.time;
			ManagerDialog.CloseTitleWithEffect();
		}
	}


	/// <summary>
	/// Checks every second frame, so the title also closes when the cursor leaves without an
	/// accepted OnMouseExit; this path does not reset the exit timer.
	/// </summary>
	private IEnumerator ProcessExit()
	{
		while(true)
		{
			yield return null;  
			yield return null;  
			if(b_title_active && box2dcoll != null)   
			{  
				Vector3 pos_v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// Bounds.Contains tests all three axes, so the point takes the object's own depth
				// and only x and y decide.
				pos_v3.z = transform.position.z;
				
				if(!box2dcoll.bounds.Contains( pos_v3 ) )  
				{  
					b_title_active = false;
					ManagerDialog.CloseTitleWithEffect();
				}
			}
		}
	}
}
