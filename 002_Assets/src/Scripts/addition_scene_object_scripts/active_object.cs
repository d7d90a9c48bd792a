using UnityEngine;

// This class define any active object. It attach to cursor and have back time after.

public class active_object : MonoBehaviour, IMouseAttaching {
	#region Public Data

	/// <summary>
	/// If it is true (it happen at glass) - we don't blink it.
	/// </summary>
	[HideInInspector]
	public bool b_not_active_blink = false;

	#endregion

	#region Private Data
	private float TimeMDownFireOnce;
	private bool isAttached = false;
	private bool comeBack = false;

	[HideInInspector]
	public Vector3 initial_position;
	[HideInInspector]
	public Vector3 attached_offset_v3 = Vector3.zero;
	private const float speed_back = 10;
	private float StartCallBackTime;

	private Vector3 initial_position_up;
	private int layer_before_attach;

	private BoxCollider2D coll2d;
	private PolygonCollider2D polcoll2d;

	#endregion

	#region Monobehaviour Events
	void Start() {
		
		TimeMDownFireOnce = Time.time;
		
		// Else we don't can us it
		coll2d = GetComponent<BoxCollider2D>();
		polcoll2d = gameObject.GetComponent<PolygonCollider2D>();
		// Makes sure a collider always exists to toggle. When a PolygonCollider2D is present, it
		// is the one switched on and off, and any box collider is left alone.
		if(coll2d == null && polcoll2d == null)
		{
			coll2d = (BoxCollider2D)gameObject.AddComponent<BoxCollider2D>();
		}
	}
	#endregion

	#region Dispatch Function
	/// <summary>
	/// AttachToCursor overwrites this with the current layer, so this only takes effect when called
	/// after attaching.
	/// </summary>
	public void ChangeLayerBeforeAttaching(string layerName)
	{
		layer_before_attach = LayerMask.NameToLayer(layerName);
	}
	#endregion

	#region AttachObject to cursor
	/// <summary>
	/// The plain overload runs first because it resets attached_offset_v3 to zero, so the offset
	/// must be set after it.
	/// </summary>
	public void AttachToCursor(Vector2 v2_offset)
	{
		AttachToCursor();
		attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y, 0);
	}
	
	/// <summary>
	/// Only one object follows the cursor at a time. A different attached object is sent back
	/// first. Re-attaching this same object returns early and keeps its initial_position.
	/// </summary>
	public void AttachToCursor()
	{
		// Compare current attached to cursor with this one. If it other object detach first...
		if(ManagerCursor.AttachedObjToCursor != null)
		{
			// No action if it is the same object
			if(object.Equals(ManagerCursor.AttachedObjToCursor, gameObject))
				return;
			
			// Have command here because interface implement by some classes
			IMouseAttaching imouse_attach = ManagerCursor.AttachedObjToCursor.GetComponent(typeof(IMouseAttaching)) as IMouseAttaching;
			if(imouse_attach != null)
			{
				imouse_attach.ComeBackToInitPosition();
			}
		}

		attached_offset_v3 = Vector3.zero;
		initial_position = transform.position;
		
		// Turn off collider
		// Else we don't can us it
		if(polcoll2d == null) {
			coll2d.enabled = false;
		} else {
			polcoll2d.enabled = false;}

		ManagerCursor.AttachedObjToCursor = gameObject;
		// Saved before switching to "Interface". It is restored on full detach or when the trip
		// back finishes.
		layer_before_attach = gameObject.layer;
		gameObject.layer = LayerMask.NameToLayer("Interface");
		isAttached = true;
		comeBack = false;
	}
	#endregion
	
	#region Detach
	/// <summary>
	/// With b_full_detach false, only cursor following stops. The collider stays off, the layer
	/// stays "Interface", and ManagerCursor still points at this object.
	/// </summary>
	public void DetachFromCursor(bool b_full_detach)
	{
		isAttached = false;
		// Slow detach - use by scr_start_rolling;
		// When we start animate we need detach,
		// but continue dispatch and this script shift shift to current position - then fall
		// So we need detach but keep eventual collision after fall
		if(b_full_detach)
		{
			// Turn on collider
			// Else we don't can us it
			if(polcoll2d == null) {
				coll2d.enabled = true;
			} else {
				polcoll2d.enabled = true;}

			gameObject.layer = layer_before_attach;
			ManagerCursor.AttachedObjToCursor = null;
		}
	}
	
	public bool IsAttachedToCursor()
	{
		return isAttached;
	}
	#endregion

	#region Comeback
	/// <summary>
	/// Has no effect unless attached. The target keeps the current z, so the move stays in one
	/// plane. On arrival the full initial_position, including its z, is restored.
	/// </summary>
	public void ComeBackToInitPosition()
	{
		if(isAttached)
		{
			isAttached = false;
			comeBack = true;
			StartCallBackTime = Time.time;
			initial_position_up = initial_position;
			initial_position_up.z = transform.position.z;
			ManagerCursor.AttachedObjToCursor = null;
		}
	}
	#endregion

	#region Monobehaviour Events with not inheritanced classes
	void Update() {
		if(isAttached || comeBack)
		{
			if(isAttached)
			{
				Vector3 v3mouse = Input.mousePosition;
				v3mouse = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(v3mouse);
				v3mouse.z = speed_back;
                transform.position = v3mouse + attached_offset_v3;
			}
			else if(comeBack)
			{
				// StartCallBackTime is reset every frame, so this is per-frame distance at 10
				// units per second. For example, a 0.02 s frame moves 0.2 units.
				float step = (Time.time - StartCallBackTime) * speed_back;
				transform.position = Vector3.MoveTowards(transform.position, initial_position_up, step);
				StartCallBackTime = Time.time;
				if(Mathf.Approximately(Vector3.Magnitude(transform.position - initial_position_up), 0))
				{
					transform.position = initial_position;
					comeBack = false;
				}
			}
			// This runs in the same frame as arrival.
			if(!isAttached && !comeBack) // Done Come Back
			{
				// After Remove we don't back transform position because it is null if object
				// removed from cursor.

				// We don't can turn off collider immediately because we need object after receiving if
				if(polcoll2d == null) {
					coll2d.enabled = true;
				} else {
					polcoll2d.enabled = true;}
				
				gameObject.layer = layer_before_attach;
				
				// Another object may have been attached in the meantime, so the cursor is only
				// cleared if it still points here.
				if(ManagerCursor.AttachedObjToCursor == gameObject)
					ManagerCursor.AttachedObjToCursor = null;
			}
		}
	}
	#endregion
}
