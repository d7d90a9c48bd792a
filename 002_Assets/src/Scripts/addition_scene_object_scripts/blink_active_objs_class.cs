/*
 * Highlights the objects in ListActiveObj one at a time by moving one shared particle object, held
 * by ManagerGlobaLFunc, onto each of them. Start and OnLevelWasLoaded reset the index and stop,
 * clear and hide that particle object, and Start launches ActiveBlinkProcess. The coroutine runs
 * forever. It moves to the next entry and, unless the previous entry was skipped, pauses 1.5
 * seconds. It plays the particle only on an active object that has an enabled collider and whose
 * tag matches the current view. Entries that fail these checks set b_again, so the next one is
 * tried without the pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// This class control count blinking of active objects on stage
//
public class blink_active_objs_class : MonoBehaviour {

	#region Public Data
	[HideInInspector]
	public List<GameObject> ListActiveObj = null;
	#endregion
	
	#region Private Data
	const float def_time_between_blink = 3;
	/// <summary>
	/// This is advanced before use. With three entries the order is 1, 2, 0, 1, and so on.
	/// </summary>
	private int index_blink = 0;
	
	bool b_wait_start_particle = false;
	bool b_wait_end_particle = false;
	#endregion

	#region Monobehaviour Events
	void OnLevelWasLoaded()
	{
		index_blink = 0;
		
		// Workaround, I think its Flash exported iisue
		// After disable in last level on this clild particle appear, we don't want it
		if(ListActiveObj == null)
		{
			// The list is created only when it is missing, so entries added by other scripts are
			// kept.
			ListActiveObj = new List<GameObject>();
		}

		if(ManagerGlobaLFunc.ObjBlinkActObjParticle != null)
		{
			// Stopping and then clearing removes particles left from the previous level before the
			// object is hidden.
			if(ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().isPlaying)
			{
				ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().Stop();
			}

			ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().Clear();
			ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
		}

	}

	void Start() {
		
		index_blink = 0;

		if(ListActiveObj == null)
		{
			ListActiveObj = new List<GameObject>();
		}

		if(ManagerGlobaLFunc.ObjBlinkActObjParticle != null)
		{
			if(ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().isPlaying)
			{
				ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().Stop();
			}
			ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().Clear();
			ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
		}
		
		
		StartCoroutine(ActiveBlinkProcess());
	}
	#endregion

	#region Coroutine
	public IEnumerator ActiveBlinkProcess()
	{
		bool b_again = false;
		float startblinkTime = Time.time;
		
		while(true)
		{
			// Hides the particle object once all its particles have died.
			if(ManagerGlobaLFunc.ObjBlinkActObjParticle.activeSelf 
			   	&& !ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().IsAlive())
			{
				ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
			}
			
			if(ListActiveObj.Count != 0)
			{
				index_blink++;
				// Wrapping also resets b_again, so each full round pauses at least once. If every
				// entry is skipped, the loop still yields 1.5 seconds per round.
				if(index_blink >= ListActiveObj.Count)
				{
					index_blink = 0;
					b_again = false;
				}
				
				if(!b_again)
				{
					// Pause
					yield return new WaitForSeconds(1.5f);
				}else{
					b_again = false;
				}

				GameObject gObj = ListActiveObj[index_blink];
				if(gObj != null)
				{
					if(gObj.activeSelf)
					{
						var pboxcollid2d = gObj.GetComponent<BoxCollider2D>();
						var ppolygcollid2d = gObj.GetComponent<PolygonCollider2D>();
						if((pboxcollid2d != null && pboxcollid2d.enabled
						    || ppolygcollid2d != null && ppolygcollid2d.enabled))
						{
							// Check on right cabinet
							string c_tag;
							// Open miniplan N needs the tag "Tag_mp" + (N + 1), so miniplan 0
							// needs "Tag_mp1". The value -1 means no miniplan is open, and then
							// only untagged objects blink.
							if(ManagerMiniPlan.GetOpenedMiniplanNumber() > -1)
							{
								c_tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
							}else{
								c_tag = "Untagged";
							}
							
							if(c_tag == gObj.tag)
							{
								Vector3 pos_v3 = gObj.transform.position;
								// Shifts the particle 4 units along z from the object.
								pos_v3.z -= 4;
								
								// Puts the particle on the layer of the view that is in front: the
								// open miniplan, the additional main camera when it is enabled and
								// deeper than Camera.main, or else Default.
								if(ManagerMiniPlan.GetOpenedMiniplanNumber() > -1)
								{
									ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = LayerMask.NameToLayer ("MiniPlan");
								}else if(ManagerGlobaLFunc.PAddMainCamera != null 
									 && ManagerGlobaLFunc.PAddMainCamera.enabled
								     && ManagerGlobaLFunc.PAddMainCamera.depth > Camera.main.depth) // if this camera upper
								{
									ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = LayerMask.NameToLayer ("Add_Main");
								}else{
									ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = LayerMask.NameToLayer ("Default");
								}

								ManagerGlobaLFunc.ObjBlinkActObjParticle.transform.position = pos_v3;
								
								
								Debug.Log("Blink on " + gObj.name + " index = " + index_blink + " deltatime = " + (Time.time - startblinkTime));
								startblinkTime = Time.time;
								
								ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(true);
								ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().Clear();
								ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().Play();
								
								// The first loop waits until the system reports live particles
								// after Play. The second waits until they are gone, so each blink
								// finishes before the next entry is tried.
								while(!ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().IsAlive())
								{
									yield return null;
								}
								
								while(ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem>().IsAlive())
								{
									yield return null;
								}

								// Switch off
								ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
								
							}else{
								// We wait another cabinet is our belong now
								b_again = true;
							}
							
						}else{ // if collider enabled
							b_again = true;
						}
					}else{ // if(gObj.activeSelf)
						b_again = true;
					}
				}else{ // if(gObj != null)
					b_again = true;
					
					// Bug CleanUp
					ListActiveObj.RemoveAt(index_blink);
				}
				
			}else{// if(ListActiveObj.Count != 0)
				// With an empty list, the coroutine checks again on the next frame.
				yield return null;
			}
		}
	}
	#endregion
}
