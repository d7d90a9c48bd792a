/*
 * Slides this interface background vertically between its resting position and a position lower by
 * the manager's maximum common-interface height. StartSwimming picks the direction and restarts
 * the slide coroutine, which moves the object once per frame. When the slide finishes, the object
 * is snapped to its end position. On the next frame, every other object in the manager's shared
 * buffer list is detached from its parent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InterfCommonBgClass : MonoBehaviour {
	float				startInvTime;
	bool				bInVisible = false;
	Vector3				InitialCoordV3;
	ManagerGlobaLFunc	PMClobalFunc;
	bool				bDisableParent;

	/// <summary>
	/// The position captured here is the resting place that both slide directions are measured
	/// from.
	/// </summary>
	void Awake () {
		InitialCoordV3 = gameObject.transform.position;
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingCommonInterface();
	}

	public void StartSwimming(bool toVisible) {
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		bInVisible = toVisible;
		startInvTime = Time.time;
		bDisableParent = false;
		// Stopping the running slide keeps two coroutines from writing the position at once, so a
		// reversal mid-slide takes over cleanly.
		StopAllCoroutines();
		StartCoroutine(SwimCommonInterfProcess());
	}

	IEnumerator SwimCommonInterfProcess() {
		while (true) {
			Vector3 posV = InitialCoordV3;
			float deltaTime = Time.time - startInvTime;
			// Progress fraction of the slide. For example, with H = 4 and 25% elapsed, showing
			// gives y = rest - 3 and hiding gives y = rest - 1.
			float deltaPropTime = deltaTime / ManagerGlobaLFunc.DEF_Time_Interface_Move;

			if (bInVisible) {// from not visible to visible
				if (deltaPropTime <= 1.0f) {
					posV.y -= (1.0f - deltaPropTime) * PMClobalFunc.GetMaximumCommonInterfHeight(false);
					gameObject.transform.position = posV;
					yield return null;
				} else {
					// Past the end, one frame snaps to the exact final position before the
					// detaching step runs on the following frame.
					if (!bDisableParent) {
						gameObject.transform.position = InitialCoordV3;
						bDisableParent = true;
						yield return null;
					} else {
						foreach (GameObject bufObj in ManagerGlobaLFunc.ListBufInterfCommonObjs) {
							if (!bufObj.Equals(gameObject)) {
								bufObj.transform.parent = null;// correct for panorama!
							}
						}
						break;
					}
				}
			} else {//from visible to not
				if (deltaPropTime <= 1.0f) {
					posV.y -= deltaPropTime * PMClobalFunc.GetMaximumCommonInterfHeight(false);
					gameObject.transform.position = posV;
					yield return null;
				} else {
					if (!bDisableParent) {
						posV.y -= PMClobalFunc.GetMaximumCommonInterfHeight(false);
						gameObject.transform.position = posV;
						bDisableParent = true;
						yield return null;
					} else {
						foreach (GameObject bufObj in ManagerGlobaLFunc.ListBufInterfCommonObjs) {
							if (!bufObj.Equals(gameObject)) {
								bufObj.transform.parent = null;// correct for panorama!
							}
						}
						break;
					}
				}
			}
		}
	}
}
