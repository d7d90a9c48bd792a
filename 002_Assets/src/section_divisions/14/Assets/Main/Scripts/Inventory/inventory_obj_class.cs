using UnityEngine;
using System.Collections;

public class inventory_obj_class : MonoBehaviour, IMouseAttaching
{
	[HideInInspector] public string 	description;			//- одиночное описание предмета инвентаря
	[HideInInspector] public string 	description_mult;		//- множественное описание (когда несколько одинаковых объектов)
	[HideInInspector] public int 		waitCount;				//- сколько объектов по подсчету game дизайнера должно успеть прилететь в инвентарь
	[HideInInspector] public int 		curCount; 				//- сколько объектов уже прилетело

	[HideInInspector] public int 		SubjId;					//- id предмета

	[HideInInspector] public Vector3 targetPosition;		//- целевая позиция в инвентаре, куда должен сесть
	[HideInInspector] public InvObjSaveClass pclassInvObjSave;
	[HideInInspector] public GameObject objTextSubjId;

	[HideInInspector] public Vector3 initial_position; 		//- где объект сидит в инвентаре
	Animator animator_cam;

	const float def_koef_speed_fly = 0.09259259f;		//- скорость entry_obj прилетающего в инвентарь и которая затем тормозит к позиции осядания на itemsInInventory
	float timeFlying;
	float StartTimeFlying;
	Vector3 startPosition;

	float TimeMDownFireOnce;			// чтобы от 2ух фингеров не срабатывало
	float kDecreaseFly;

	const float Def_timeMoving = 0.2f;	//- как долго будет проходить перемещение внутри инвентаря
	Vector3 targMovePositon;			//- куда должен переместиться объект внутри инвентаря
	Vector3 startMovePositon;
	float StartTimeMoving;

	GameObject particleStartObj;
	GameObject particleFlyObj;
	GameObject particleStopObj;

	//- для перетаскивания в область применения объекта и For Scale/Move после того как из инвентаря перенесли на экран
	bool isAttached 		= false;
	bool comeBack 			= false;
	const float def_time_scale_back = 0.2f;
	float StartCallBackTime;
	/// <summary>
	/// Added to the pointer's world position while attached, and reset to zero on every attach.
	/// </summary>
	[HideInInspector] public Vector3 attached_offset_v3 = Vector3.zero;			//- во сколько раз был отскалирован перетаскиваемый объект

	ParticleSystem[] BufParticlesComponentsFlyInvObj;


	//-------------------------------  ---------
	public void StartFlyToInventory (string desc, string desc_mult, int count, int id, Vector3 targPos)
	{
		gameObject.tag = "Untagged";
		gameObject.layer = LayerMask.NameToLayer ("Interface");

		//- отменяем возможность двигать все что связано с инвентарем
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
		// These four stay locked until FlyProcess unlocks them on arrival. If the flight never
		// completes, they stay locked.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
		Vector3 v3_thin = transform.position; v3_thin.z = 19f; 
		transform.position = v3_thin;

		//- сведения  о предмете
		description			= desc;
		description_mult 	= desc_mult;
		waitCount 			= count;
		curCount 			= 0;
		SubjId 				= id;

		//- целевая позиция в инвентаре, куда должен прилететь
		targetPosition = targPos; 

		//- стартовая и целевая позиция
		startPosition = transform.position;

		//- Magnifier
		animator_cam = gameObject.GetComponent<Animator>();
		// An Animator is added only when absent, so an existing controller is kept. The trigger
		// fires either way.
		if(animator_cam == null)
		{
			animator_cam = gameObject.AddComponent<Animator>();
			RuntimeAnimatorController RAC_cam = Resources.Load ("Animations/Persist/Inventory/provod_inv", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animator_cam.runtimeAnimatorController = RAC_cam;
		}
		animator_cam.SetTrigger("F_start_scale");

		//- starting particle
		particleStartObj = Instantiate(InventoryGlobFuncClass.ParticleClickOnInvObj) as GameObject;
		particleStartObj.name = InventoryGlobFuncClass.ParticleClickOnInvObj.name + '_' + gameObject.name;
		particleStartObj.SetActive(true);
		Vector3 v3_start = transform.position; v3_start.z += 3f; 
		particleStartObj.transform.position = v3_start;
		particleStartObj.layer = LayerMask.NameToLayer ("Interface");
		//---------------------------------------
	}

	/// <summary>
	/// Disabling the Animator keeps it from overwriting the scale and position FlyProcess sets each
	/// frame.
	/// </summary>
	void onScaleBeforeFlyEnd()
	{
		StartTimeFlying = Time.time;

		gameObject.GetComponent<Animator>().enabled = false;

		kDecreaseFly = 1f;
		if(SubjId != 0)
		{
			//- проверки на то чтобы не летели вложенные друг в друга
			GameObject objInside = InventoryGlobFuncClass.GetObjectWithSameIDInInventory(SubjId, gameObject);
			if(InventoryGlobFuncClass.isObjectFlying(objInside))
			{
				Vector3 previous_pos = objInside.transform.position;
				Vector3 target_pos = objInside.GetComponent<inventory_obj_class>().targetPosition;
				float maxdist = Vector3.Distance(previous_pos, target_pos);
				float mydist = Vector3.Distance(gameObject.transform.position, target_pos);
				if(mydist*0.9f < maxdist) 
				{
					// Another copy with the same id is already flying, so this flight is slowed.
					// For example, maxdist 10 and mydist 5 give kDecreaseFly 0.45, which makes
					// timeFlying about 2.2 times longer.
					kDecreaseFly = mydist*0.9f/maxdist;
				}
			}
		}

		//- Дальше будем уже в FlyProcess(); в случае, если SubjId == 0 || предмет с SubjId отсутствует в инвентаре
		timeFlying =def_koef_speed_fly * Vector3.Distance(transform.position, targetPosition)/kDecreaseFly;
		if(particleStartObj != null)
		{
			Destroy(particleStartObj);
			particleStartObj = null;
		}

		int FilledPos = InventoryGlobFuncClass.GetIndexPositionInInventory(gameObject.name, GetSubjectId());

		//- flying particle
		Vector3 v3_fly = transform.position;
		v3_fly.z = 23f; 
		
		// FilledPos indexes the pooled fly particles. The second pool is taken when the first is
		// already active, as when two items fly to one slot.
		particleFlyObj = ManagerSound.PscriptSoundCtrl.BufPfFlyParticleFlyInv[FilledPos];
		if(particleFlyObj.activeSelf == true)
		{
			particleFlyObj = ManagerSound.PscriptSoundCtrl.BufPfFlyParticleDoubleFlyInv[FilledPos];
		}
		// The particle is kept inactive until its position, target and distance are all set.
		particleFlyObj.SetActive(false);
		particleFlyObj.transform.position  = v3_fly;
		
		EffectSettings effsetCntrl = particleFlyObj.GetComponent<EffectSettings>();
		GameObject obj = ManagerSound.PscriptSoundCtrl.BufTargetFlyParticleFlyInv[FilledPos];
		Vector3 objPos = obj.transform.position;       
		effsetCntrl.Target = obj;
		effsetCntrl.MoveDistance = Vector3.Distance(v3_fly, objPos);
		effsetCntrl.MoveSpeed = 12.5f;
		particleFlyObj.SetActive(true);

		//- запустили летать в сам инвентарь
		StartCoroutine(FlyProcess());
		//---------------------------------------------
	}
	
	//================================================================
	IEnumerator FlyProcess()
	{
		while(true)
		{
			float curTime = Time.time;
			float DeltaT = curTime - StartTimeFlying;
			float koef = DeltaT/timeFlying;

			Vector3 v3_scale1 = new Vector3(1.3f, 1.3f, 1f);
			Vector3 v3_scale;
			// Scale rises from 1 toward 1.3 in the first half and returns to 1 in the second. For
			// example, koef 0.25 gives 1.15 on x and y.
			if(curTime - StartTimeFlying < timeFlying/2f)
				//- first movement (up to half)
				v3_scale = Vector3.Lerp(Vector3.one, new Vector3(1.3f, 1.3f, 1.3f), 2f*koef);
			else
				//- second movement (from half to final)
				v3_scale = Vector3.Lerp(v3_scale1, Vector3.one, (2f*koef-1f));

			Vector3 v3_dist;
			// At the end, position and scale are snapped exactly, because the last interpolated
			// frame rarely lands on the target.
			if(curTime - StartTimeFlying >= timeFlying)
			{
				v3_scale = Vector3.one;
				v3_dist = targetPosition;
				
				transform.localScale = v3_scale;
				transform.position = v3_dist;
				particleFlyObj.layer = LayerMask.NameToLayer ("Interface");
				
				//- remove flying object
				InventoryGlobFuncClass.RemoveFromFlyingList(gameObject);

				//- stopping particle
				particleStopObj = Instantiate(InventoryGlobFuncClass.ParticleStopOnInvObj) as GameObject;
				particleStopObj.SetActive(true);
				Vector3 v3_end = transform.position; v3_end.z += 1f; 
				particleStopObj.transform.position = v3_end;
				StartCoroutine(WaitEndPlayingParticles());
				break;
			}
			else
				v3_dist = Vector3.MoveTowards(startPosition, targetPosition, koef*Vector3.Distance(startPosition,targetPosition));
			
			transform.localScale = v3_scale;
			transform.position = v3_dist;
			
			yield return null;
		}
		
		//------------------------------
		if(SubjId != 0)		//- проверили SubjId - разбить на множественные или одиночные
		{
			//- если объект с таким именем есть в инвентаре, то добавляем к нему описание
			GameObject beforeObj = InventoryGlobFuncClass.IfObjectInInventory(gameObject.name, 0);
			// Only the object that the lookup by name returns as itself gets the text label.
			if(beforeObj == gameObject)
			{
				//- описание к объекта над объектом
				GameObject objectString = GameObject.Find("Text3dDescTemplate");
				// Text3dDescTemplate must exist in the loaded scene; Instantiate throws on the
				// null that Find returns otherwise.
				objTextSubjId = Instantiate(objectString) as GameObject;
				objTextSubjId.name = gameObject.name + "_text_subjId";
				objTextSubjId.GetComponent<MeshRenderer>().enabled = true;
            	objTextSubjId.GetComponent<TextMesh>().fontSize = 28;
            	objTextSubjId.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
            	// The label survives scene loads. It is also listed in ListBufInventoryObjs, which
            	// InventoryBgClass unparents.
            	DontDestroyOnLoad(objTextSubjId);
				objTextSubjId.layer = LayerMask.NameToLayer ("Interface");
				Vector3 objTextPos = transform.position;
				objTextPos.z = 18f;
				float kUPDown = 3f;
				// The label sits 3/8 of the renderer height below the centre. For example, a
				// height of 2 puts it 0.75 lower.
				objTextPos.y -= kUPDown*GetComponent<Renderer>().bounds.size.y/8f;
				objTextSubjId.transform.position = objTextPos;

				//- увеличиваем счетчик elementsParamArray для InventoryClass
				InventoryGlobFuncClass.IncCountObjWithSubjectId(gameObject);					

				ManagerGlobaLFunc.ListBufInventoryObjs.Add(objTextSubjId);
			}
		}
		else
			//- для случая entry_objs - не будем дожидаться, пока прилетят все подсчитанные объекты
			curCount = 1;
		
		//- проверяем, был ли уже такой объект в инвентаре или нет
		GameObject pObj = InventoryGlobFuncClass.GetObjectWithSameIDInInventory(SubjId, gameObject);
		// A non-null result means an object with this id already sits in the inventory. That
		// object's count is raised and this one is dropped. Destroy is deferred, so the rest of
		// this coroutine still runs.
		if(pObj != null)	//- добавляем подсчет информации и увеличиваем количество элементов
		{
			InventoryGlobFuncClass.IncCountObjWithSubjectId(pObj);	//- pObj - объект в уже имеющийся в инвентаре, увеличиваем счетчик	
			Destroy(gameObject);	//- а objEntry объект - не нужный нам дубликат						
			
			//- Перезаписываем новый текст
			description_behav getdesc = pObj.GetComponent<description_behav>();
			getdesc.SetText(description_mult);
		}
		else
		{
			//- первый в списке объект этого типа, только добавили нового игрока в инвентарь
			description_behav descr = gameObject.AddComponent<description_behav>();
			descr.InitDescription();
			descr.SetText(description);
			button_scale_behav scatter = gameObject.AddComponent<button_scale_behav>();
			scatter.InitMyButton(0.1f, 1.11f);

			isAttached 		= false;
			comeBack 		= false;
			initial_position = targetPosition;
			// Suppresses clicks for 0.07 s after arrival.
			TimeMDownFireOnce = Time.time;
		}

		//- Включаем снова все евенты объектов инвентаря
		InventoryGlobFuncClass.UnLockAllInventoryObjects();
		ManagerGlobaLFunc.ListBufInventoryObjs.Add(gameObject);

		#region - flying_on_complete_effects
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
		ManagerGlobaLFunc.OnArriveToInventoryHandler(gameObject.name);
		#endregion
	}
	//---------------------------------
	IEnumerator WaitEndPlayingParticles()
	{
		// Ends only when both the start and stop particles are gone. Each is destroyed once its
		// ParticleSystem stops playing, so a looping system keeps this coroutine alive.
		int all_deleted =0;
		do
		{
			all_deleted = 0;
			//- Удаляем стартовый particle
			if(particleStartObj != null)
			{
				ParticleSystem pls = particleStartObj.GetComponent<ParticleSystem>();
				if(!pls.isPlaying)
				{
					Destroy(particleStartObj);
					particleStartObj = null;
				}
			}
			else
				all_deleted += 1;
			//- Удаляем конечный particle
			if(particleStopObj != null)
			{
				ParticleSystem pls = particleStopObj.GetComponent<ParticleSystem>();
				if(!pls.isPlaying)
				{
					Destroy(particleStopObj);
					particleStopObj = null;
				}
			}
			else
				all_deleted += 1;
			yield return null;
		}while(all_deleted < 2);
	}
	//=============================

	public int GetSubjectId()
	{
		return SubjId;
	}

	//---------- Функция при нажатии на объект быстро перейти на его детальный чертеж
	void OnMouseDown()
	{
		// A 0.07 s debounce so near-simultaneous touches fire once. The timestamp is refreshed on
		// every press past the debounce, even when an IMGUI control holds the pointer.
		if(TimeMDownFireOnce + 0.07 < Time.time)
		{
			if(UnityEngine.GUIUtility.hotControl == 0)
			{
				//---
				if(pclassInvObjSave.plusOption == true)
				{
					//- unavailable_detail_icon
					if(SubjId != 0)
					{
						InventoryGlobFuncClass.OpenDetailPlanInvObj(string.Empty, SubjId, transform.position);
					}
					else
					{
						InventoryGlobFuncClass.OpenDetailPlanInvObj(gameObject.name, 0, transform.position);
					}
				}
				else
				{
					AttachToCursor();
				}
			}
			TimeMDownFireOnce = Time.time;
		}
	}
	//--------- IMouseAttaching Implementation - Функции для того чтобы объекты инвентаря могли пользоваться ими --------
	public void ChangeLayerBeforeAttaching(string layerName)
	{}

	/// <summary>
	/// The offset must be set after AttachToCursor, because that call resets it to zero.
	/// </summary>
	public void AttachToCursor(Vector2 v2_offset)
	{
		AttachToCursor();
		attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y, 0f);
	}
	
	/// <summary>
	/// Only one object is attached at a time. Any other attached inventory, active or add_inventory
	/// object is sent back first. Attaching the same object again does nothing.
	/// </summary>
	public void AttachToCursor()
	{
		if(ManagerCursor.AttachedObjToCursor != null)
		{
			//- возможна ситуация перетаскивания одного и того же объекта
			if(Equals(ManagerCursor.AttachedObjToCursor, gameObject))
				return;

			//- может быть появилось 2 таких 
			inventory_obj_class comp_invobj = ManagerCursor.AttachedObjToCursor.GetComponent<inventory_obj_class>();
			if(comp_invobj != null)
			{
				((IMouseAttaching)comp_invobj).ComeBackToInitPosition();
			}
			else
			{
				active_object comp_activeobj = ManagerCursor.AttachedObjToCursor.GetComponent<active_object>();
				if(comp_activeobj != null)
				{
					((IMouseAttaching)comp_activeobj).ComeBackToInitPosition();
				}
				else
				{
					add_inventory_class comp_addinventory = ManagerCursor.AttachedObjToCursor.GetComponent<add_inventory_class>();
					if(comp_addinventory != null)
					{
						((IMouseAttaching)comp_addinventory).ComeBackToInitPosition();
					}
				}
			}
		}

		attached_offset_v3 = Vector3.zero;
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		ManagerCursor.AttachedObjToCursor = gameObject;

		isAttached = true;
		comeBack = false;
		if(objTextSubjId != null)
			objTextSubjId.SetActive(false);
	}
	
	/// <summary>
	/// Passing false leaves ManagerCursor.AttachedObjToCursor pointing at this object.
	/// </summary>
	public void DetachFromCursor(bool b_full_detach)
	{
		isAttached = false;
		if(b_full_detach) ManagerCursor.AttachedObjToCursor = null;
	}

	public bool IsAttachedToCursor()
	{
		return isAttached;
	}

	/// <summary>
	/// The object snaps back to initial_position at 0.2 scale. Update then grows it back to 1 over
	/// def_time_scale_back.
	/// </summary>
	public void ComeBackToInitPosition()
	{
		//- если не isAttached, то не обязательно искать поиски того кто этим управляет
		if(isAttached == false) 
			return;

		//- end attaching
		isAttached = false;
		comeBack = true;
		StartCallBackTime = Time.time;
		transform.localScale = new Vector3(0.2f, 0.2f, 1f);

		transform.position = initial_position;

		//- unlink from cursor
		ManagerCursor.AttachedObjToCursor = null;
	}
	//--------------------------
	void Update()
	{
		if(isAttached || comeBack)
		{
			if(isAttached )
			{
				//- move with pointer
				Vector3 initMousePos = Input.mousePosition;
				Vector3 vecMousePos = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(initMousePos);
				// A fixed depth of 10 while dragged, whatever the camera depth.
				vecMousePos.z = 10f;	//- вернули как было раньше
				transform.position = vecMousePos + attached_offset_v3;
			}
			else
			if(comeBack)
			{
				// For example, 0.1 s after return gives 0.5, which is a scale of 0.6. Lerp clamps
				// past 1.
				float lk_count = (Time.time - StartCallBackTime)/def_time_scale_back;
				transform.localScale = Vector3.Lerp(new Vector3(0.2f, 0.2f, 0.2f), Vector3.one, lk_count);
				if(lk_count >= 1f)
				{
					comeBack = false;
					if(objTextSubjId != null)
						objTextSubjId.SetActive(true);
				}
			}
			//---
			if(isAttached == false && comeBack == false)
			{
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				if(Equals(gameObject, ManagerCursor.AttachedObjToCursor))
					ManagerCursor.AttachedObjToCursor = null;
			}
		}
	}

	//- Move inside inventory
	public void MoveInvObjInsideInventory(Vector3 newPos)
	{
		//- link to inventory object before movement
		if(objTextSubjId != null)
			objTextSubjId.transform.parent = gameObject.transform;

		//- start coroutine
		targMovePositon = newPos;
		startMovePositon = gameObject.transform.position;
		StartTimeMoving = Time.time;
		StartCoroutine(MoveProcess());

		//- dehirite
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}

	//-------------------------------------
	//- Moving object inside inventory
	IEnumerator MoveProcess()
	{
		while(true)
		{
			float DeltaT = Time.time - StartTimeMoving;
			float koef = DeltaT/Def_timeMoving;

			// A linear move over 0.2 s. For example, after 0.1 s the item is halfway.
			Vector3 v3_dist = Vector3.MoveTowards(startMovePositon, targMovePositon, koef*Vector3.Distance(startMovePositon,targMovePositon));
			gameObject.transform.position = v3_dist;

			if(koef >= 1f)
			{
				gameObject.transform.position = targMovePositon;
				initial_position = targMovePositon;
				gameObject.GetComponent<BoxCollider2D>().enabled = true;

				//- unlick with text object
				if(objTextSubjId != null)
					objTextSubjId.transform.parent = null;
				break;
			}
			yield return null;
		}
	}

	//-------------------------------------------
	public void DestroyInventoryObject()
	{
		//- stop animation
		Animator anim_to_root= gameObject.GetComponent<Animator>();
		if(anim_to_root != null)
		{
			// Removed at once, so the only Animator left is the one driving invobjScaleDestroy.
			DestroyImmediate(anim_to_root);
		}
		//- stop animation for inventory object text too
		if(gameObject.GetComponent<inventory_obj_class>().objTextSubjId != null)
		{
			DestroyImmediate(gameObject.GetComponent<inventory_obj_class>().objTextSubjId);
		}
		//---
		anim_to_root = gameObject.AddComponent<Animator>();
		RuntimeAnimatorController RAC_cam = Resources.Load ("Animations/Persist/Inventory/invobjScaleDestroy", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		anim_to_root.runtimeAnimatorController = RAC_cam;
		anim_to_root.SetTrigger("F_start_scale_destroy");
	}

	//-
	void OnScaleDestroy()
	{
		//- remove object
		Destroy(gameObject);
	}
}
