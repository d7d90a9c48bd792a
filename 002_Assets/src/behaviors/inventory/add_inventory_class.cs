/*
 * Makes an inventory item that follows the mouse when clicked and springs back to its start
 * position when released. AttachToCursor first sends whatever object ManagerCursor already holds
 * back home, then disables this item's collider and marks it held. While it is held, Update moves
 * it under the cursor and turns it toward 220 degrees over a quarter second.
 * ComeBackToInitPosition puts it back at its Awake position at a small scale that Update grows to
 * full size, after which the collider is re-enabled and the cursor released. Start also adds
 * button scaling and a description read from the inventory XML.
 */
using UnityEngine;
using System.Xml;



public class add_inventory_class : MonoBehaviour, IMouseAttaching
{
	private bool isAttached;
	private bool comeBack;
	public Vector3 initial_position;
	private Camera PInterfaceCamera;
	/// <summary>
	/// Serves both as the return duration in seconds and as the starting scale of the return.
	/// </summary>
	private const float def_time_scale_back = 0.2f;
	private float StartCallBackTime;
	private float StartRotateTime;
	private float PrevFrameRotateTime;
	private float TimeMDownFireOnce;
	/// <summary>
	/// Length in seconds of the pick-up turn.
	/// </summary>
	private const float def_rot_speed = 0.25f;

	[HideInInspector]
	public Vector3 attached_offset_v3 = Vector3.zero;
	// Use this for initialization
	void Awake ()
	{
		isAttached = false;
		comeBack = false;
		// The home position is captured in Awake, before any movement.
		initial_position = this.transform.position;
	}
	
	void Start()
	{
		button_scale_behav bsb = this.gameObject.AddComponent<button_scale_behav>();
		bsb.InitMyButton(0.1f, 1.11f);
		TimeMDownFireOnce = Time.time;
		DontDestroyOnLoad(this.gameObject);

		description_behav pDb = this.gameObject.AddComponent<description_behav>();
		pDb.InitDescription();
		// The description is the first attribute of the knifeAddInv tag; if the read fails, the
		// text is empty.
		xml_processing.ReadTagFromXmlFile(En_typeXml.inventory, "knifeAddInv");
		if(xml_processing.GetLastXmlOperState())
		{
			XmlAttributeCollection xmAtrCollection = xml_processing.GetXmlTagAttributes();
			pDb.SetText(xmAtrCollection[0].Value);
		}else
		{
			pDb.SetText(string.Empty);
		}
	}
	
	void OnMouseDown()
	{
		if( TimeMDownFireOnce + 0.07 < Time.time ) {
			if (UnityEngine.GUIUtility.hotControl == 0) 
			{
				AttachToCursor();
			}
			TimeMDownFireOnce = Time.time;
		}
	}

	/// <summary>
	/// Does nothing; it satisfies IMouseAttaching.
	/// </summary>
	public void ChangeLayerBeforeAttaching (string layerName){}

	/// <summary>
	/// The offset is set after calling the plain overload, because that overload zeroes it.
	/// </summary>
	public void AttachToCursor(Vector2 v2_offset)
	{
		AttachToCursor();
		attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y,0);
	}

	public void AttachToCursor ()
	{
		// Re-attaching the object already held does nothing; any other held object is sent home
		// through whichever of the three known components it has.
		if(ManagerCursor.AttachedObjToCursor != null)
		{
			if(ManagerCursor.AttachedObjToCursor.Equals(this.gameObject))
			{
				return;
			}

			inventory_obj_class sm = ManagerCursor.AttachedObjToCursor.GetComponent<inventory_obj_class>();
			if(sm != null)
			{
				sm.ComeBackToInitPosition();
			}else{
				active_object ao = ManagerCursor.AttachedObjToCursor.GetComponent<active_object>();
				if(ao != null)
				{
					ao.ComeBackToInitPosition();
				}else
				{
					add_inventory_class ac = ManagerCursor.AttachedObjToCursor.GetComponent<add_inventory_class>();
					if(ac != null)
					{
						ac.ComeBackToInitPosition();
					}
				}
			}
		}

		attached_offset_v3 = Vector3.zero;
		// The interface camera is looked up by name on each attach; Update uses it to map the
		// cursor into world space.
		PInterfaceCamera = GameObject.Find("InterfaceCamera").GetComponent<Camera>();
		// The collider stays off until Update sees the item neither held nor returning.
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		ManagerCursor.AttachedObjToCursor = gameObject;
		isAttached = true; comeBack = false;
		StartRotateTime = Time.time;
		PrevFrameRotateTime = Time.time;
	}

	
	/// <summary>
	/// With false, ManagerCursor keeps pointing at this item; and since a held item ends with both
	/// flags false, Update skips its block and the collider stays disabled.
	/// </summary>
	public void DetachFromCursor(bool b_full_detach)
	{
		isAttached = false;
		if(b_full_detach)
		{
			ManagerCursor.AttachedObjToCursor = null;
		}	
	}

	public bool IsAttachedToCursor()
	{
		return  isAttached;
	}

	/// <summary>
	/// Only acts while the item is held.
	/// </summary>
	public void ComeBackToInitPosition()
	{
		if(isAttached)
		{
			this.transform.rotation = Quaternion.identity;

			isAttached = false;
			comeBack = true;
			StartCallBackTime = Time.time;
			this.transform.localScale = new Vector3(def_time_scale_back, def_time_scale_back, 1);
			this.transform.position = initial_position;
			ManagerCursor.AttachedObjToCursor = null;
		}
	}

	void Update()
	{
		Quaternion endRot = Quaternion.Euler(0, 0, 220);
		if(isAttached || comeBack)
		{
			if(isAttached){
				Vector3 vec = Input.mousePosition;
				// A z of 10 is the distance from the camera at which the cursor point is placed.
				vec.z = 10f;
				vec = PInterfaceCamera.ScreenToWorldPoint(vec);
				this.transform.position = vec + attached_offset_v3;
				if( (PrevFrameRotateTime - StartRotateTime) < def_rot_speed ){
					// The step angle is the frame's elapsed time over 0.25 s times 220; a 0.02 s
					// frame gives 17.6 degrees, and RotateTowards never steps past the target.
					float rot_angle_delta = (Time.time - PrevFrameRotateTime ) / def_rot_speed * 220 ;
					PrevFrameRotateTime = Time.time;
					this.transform.rotation = Quaternion.RotateTowards(this.transform.rotation, endRot, rot_angle_delta);
				}
			}else if (comeBack){
				// Scale grows from 0.2 to 1 over 0.2 s, so 0.1 s in it is 0.6; Lerp clamps, so a
				// late frame lands exactly at 1.
				float koef_time = (Time.time - StartCallBackTime) /def_time_scale_back;
				this.transform.localScale = Vector3.Lerp(new Vector3(def_time_scale_back, def_time_scale_back, def_time_scale_back), Vector3.one, koef_time);
				if(koef_time >= 1){
					comeBack = false;
				}
				
			}
			// Runs in the frame the return finishes.
			if(!isAttached && !comeBack)
			{
				this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
				if(ManagerCursor.AttachedObjToCursor == this.gameObject)
					ManagerCursor.AttachedObjToCursor = null;
			}
		}
	}

}
