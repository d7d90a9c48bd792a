/*
 * Slides the hog table background up into place or down out of view, measured from its Awake
 * position, over ManagerGlobaLFunc.DEF_Time_Interface_Move seconds. After the slide it snaps to
 * the end position, waits one frame, then unparents every other object in ListBufHogObjs. Only the
 * upward slide then reports its end through IntefaceEndSwimmingHandler.
 */
using UnityEngine;
using System.Collections;

public class HogBgClass : MonoBehaviour {

	private float startHogTime;
	private bool bInVisible;
	private Vector3 InitialCoordV3;
	private ManagerGlobaLFunc PMClobalFunc;
	private bool bDisableParent;

	private void Awake () 
	{
		// Records the resting position, runs the shared hog setup and adds itself to
		// ListBufHogObjs, which the end of a slide skips when unparenting.
		InitialCoordV3 = gameObject.transform.position;
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingHog();
		ManagerGlobaLFunc.ListBufHogObjs.Add(this.gameObject);
		DontDestroyOnLoad(this.gameObject);

	}

	public void StartSwimming(bool toVisible)
	{
		bInVisible = toVisible;
		startHogTime = Time.time;
		bDisableParent = false;
		// Stopping running coroutines first lets a new call replace a slide already in progress.
		StopAllCoroutines();
		StartCoroutine(SwimHogProcess());
	}

	IEnumerator SwimHogProcess()
	{
		while(true)
		{
			Vector3 posV = InitialCoordV3;
			float deltaTime = Time.time - startHogTime;
			float deltaPropTime = deltaTime / ManagerGlobaLFunc.DEF_Time_Interface_Move;
			if(bInVisible){
				if(deltaPropTime <= 1){
					// The offset shrinks from the full table height to zero; a quarter of the way
					// through, the table is still three quarters of that height below rest.
					posV.y -= (1 - deltaPropTime) * PMClobalFunc.GetMaximumHogTableHeight();
					gameObject.transform.position = posV;
					yield return null;
				}else if(!bDisableParent)
				{
					gameObject.transform.position = InitialCoordV3;
					bDisableParent = true;
					yield return null;
				}else{
					foreach(GameObject gobj in ManagerGlobaLFunc.ListBufHogObjs)
					{
						if(!gobj.Equals(this.gameObject)){
							gobj.transform.parent = null;
						}
					}
					ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.hog);
					break;
				}
			}else
			{
				if(deltaPropTime <= 1){
					posV.y -= deltaPropTime  * PMClobalFunc.GetMaximumHogTableHeight();
					gameObject.transform.position = posV;
					yield return null;
				}else if(!bDisableParent)
				{
					// Hidden end position: one full table height below rest.
					posV.y -= PMClobalFunc.GetMaximumHogTableHeight();
					gameObject.transform.position = posV;
					bDisableParent = true;
					yield return null;
				}else{
					foreach(GameObject gobj in ManagerGlobaLFunc.ListBufHogObjs)
					{
						if(!gobj.Equals(this.gameObject)){
							gobj.transform.parent = null;
						}
					}
					break;
				}


			}


		}
	}

}
