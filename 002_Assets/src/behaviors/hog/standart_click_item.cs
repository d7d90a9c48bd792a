/*
 * Makes an object a clickable hidden item: it registers in ManagerHog's click list and gets a
 * polygon collider and a scale animator. A click flies it to the hog table, with a sound, once the
 * click passes a 0.07 second repeat guard, the global click handler and the table check.
 */
using UnityEngine;

public class standart_click_item : MonoBehaviour {
	private float TimeMDownFireOnce;

	private GameObject removingTextObj = null;

	private void Awake()
	{
		ManagerHog.RegisterAsClickHogObject(this.gameObject);

	}

	void Start () {

		if(this.gameObject.GetComponent<PolygonCollider2D>() == null)
		{
			this.gameObject.AddComponent<PolygonCollider2D>();
		}

		// If Find by this name returns a different active object, that other object is hidden and
		// this one stays.
		GameObject initHgObj = GameObject.Find(this.gameObject.name);
		if(!this.gameObject.Equals(initHgObj)){
			initHgObj.SetActive(false);
		}

		TimeMDownFireOnce = Time.time;

		Animator compAnim = this.gameObject.GetComponent<Animator>();
		if(compAnim == null)
		{
			compAnim = this.gameObject.AddComponent<Animator>();
			RuntimeAnimatorController rs = Resources.Load("Animations/Hog/click_hog_scale", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController ;
			compAnim.runtimeAnimatorController = rs;
		}
	}

	void OnMouseDown()
	{

		// The timestamp is refreshed after any click past the guard, whether it was accepted or
		// not.
		if( TimeMDownFireOnce + 0.07 < Time.time ) {
			// hotControl 0 means no IMGUI control holds the mouse.
			if (UnityEngine.GUIUtility.hotControl == 0) 
			{
				if(ManagerGlobaLFunc.OnMouseClickHogItemHandler(gameObject))
				{

					HogImplementationClass hic = (HogImplementationClass) ManagerHog.GetHogReference(EnHogType.classic, null);
					if(hic.IsAssociatedObjectOnHogTable(this.gameObject))
					{
						// An optional IHogClickReaction can stop the flight by returning false;
						// without one, the item always flies.
						IHogClickReaction compReact = GetComponent (typeof(IHogClickReaction)) as IHogClickReaction;
						if(compReact != null){
							if(compReact.HogClickObjReactionOnMouse(this.gameObject))
							{
								// Moving 5 units lower in z puts the item in front before it
								// flies.
								Vector3 prevPazV3 = this.transform.position;	prevPazV3.z -= 5f;
								this.transform.position = prevPazV3;
								hic.FlyToHogTable(gameObject, this.gameObject.name);
								ManagerSound.PlaySound("take_hog",2);
							}
						}else
						{
							Vector3 prevPazV3 = this.transform.position;	prevPazV3.z -= 5f;
							this.transform.position = prevPazV3;
							ManagerSound.PlaySound("take_hog",2);
							hic.FlyToHogTable(gameObject, this.gameObject.name);
						}
					}
				}
			}
			TimeMDownFireOnce = Time.time;
		}
	}

	void onScaleClickEnd()
	{
		this.gameObject.SetActive(false);
	}

}
