/*
 * Spawns and cleans up the visual effects: explosions, lightning, selection markers, shot lines,
 * trails and a camera zoom pulse. Each spawn method takes a point in the main orthographic
 * camera's world and maps it through ConvertWorldOrthoToWorldPersp onto a z-plane seen by a child
 * effect camera. It then clones an inactive child template at that point and activates the clone.
 * Most clones are queued in lists or a dictionary that the DeleteProcessUnUsedParticle coroutine
 * polls, destroying each one once its particles finish. Start must run before any spawn or
 * conversion, because it fills the templates, queues, effect camera and plane they rely on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DigitalRuby.ThunderAndLightning;

public class control_effect_clearit8_class : MonoBehaviour {
	/// <summary>
	/// Shapes the zoom pulse in Update: its value at progress 0..1 is multiplied by
	/// def_amplitude_explose_cam and subtracted from the rest orthographic size.
	/// </summary>
	public AnimationCurve CurveEffCameraExplos;
	/// <summary>
	/// Static so the static ConvertWorldOrthoToWorldPersp can cast rays from it; Start sets it from
	/// child 0, and each instance's Start overwrites it.
	/// </summary>
	static Camera EffCamera;

	GameObject objBombaTemplate;//объект, чтобы создавать объекты взрывов
	GameObject objExplosLightTemplate;//объект, чтобы создавать объекты взрывов

	GameObject objLightingTemplate;
	GameObject objElementExplosTemplate;//пшик при уничтожении элемента 4-ого вида

	GameObject objCrossEffect;//объект крестика на выбранном элементе
	GameObject objSelectEffectContainerTemplate;//объект, чтобы создавать объекты эффектов выбора

	GameObject objOneColorEffectTemplate;//объект, чтобы создавать объекты взрывов одного цвета

	GameObject objBomba2Template;//объект, чтобы создавать объекты взрывов
	GameObject objSelect2Effect;//объект, чтобы создавать эффект выбора ракетой
	GameObject ObjSelect2HitEffect;//объект, чтобы создавать эффект попадания ракеты

	GameObject objBomba3Template;//объект, чтобы создавать объекты взрывов

	GameObject objBomba4Template;//объект, чтобы создавать объекты взрывов

	GameObject ObjLineOfShot1Template;//объект, чтобы создавать линию выстрела
	GameObject ObjLineOfShotHit1Template;//объект, чтобы создавать линию выстрела
	GameObject ObjLineOfShot2Template;//объект, чтобы создавать линию выстрела
	GameObject ObjLineOfShotHit2Template;//объект, чтобы создавать линию выстрела
	GameObject ObjLineOfShot3Template;//объект, чтобы создавать линию выстрела
	GameObject ObjLineOfShotHit3Template;//объект, чтобы создавать линию выстрела

	GameObject objBomba5Template;//объект, чтобы создавать объекты взрывов
	GameObject objBomba6Template;//объект, чтобы создавать объекты взрывов
	GameObject objBomba7Template;//объект, чтобы создавать объекты взрывов
	GameObject objBomba8Template;//объект, чтобы создавать объекты взрывов
	GameObject objBomba9Template;//объект, чтобы создавать объекты взрывов

	GameObject objElementExplos2Template;//пшик при уничтожении элемента2 4-ого вида

	GameObject objTrailFlyElementTemplate;//шлейф за летящим элементом

	/// <summary>
	/// These events are static and are replaced in Awake, so a second instance's Awake drops every
	/// handler attached to the earlier objects.
	/// </summary>
	[HideInInspector]
	public static EventIntArgument EventLastShotFly;
	[HideInInspector]
	public static EventTransformArgument EventItemDestroyedByShot;

	/// <summary>
	/// Shared by every conversion, which resets its normal and depth before each raycast.
	/// </summary>
	static Plane PPlaneObj;
	/// <summary>
	/// Queues of spawned clones; the coroutine checks only index 0 of each, so clones leave each
	/// queue in spawn order.
	/// </summary>
	List<GameObject> ListParticleBombExplos;
	List<GameObject> ListParticleLightExplos;
	List<GameObject> ListParticleElementExplos;
	/// <summary>
	/// Maps the moving selection particle to its target particle; both are destroyed together once
	/// the key has deactivated itself.
	/// </summary>
	Dictionary<GameObject, GameObject> DictSelectEffect;
	List<GameObject> ListParticleOneColorEff;
	List<GameObject> ListParticleHitLineOfShot;
	List<List<GameObject>> ListSetOfPartObjLines;

	/// <summary>
	/// Only grows; it gives every clone a numeric suffix in its name and is not read for anything
	/// else here.
	/// </summary>
	int count_objects;//ведение номеров объектов

	/// <summary>
	/// Depth plane for the cross, copied from where the cross sits in the scene at Start.
	/// </summary>
	float z_persp_cross;
	/// <summary>
	/// Frames left before the cross hides; 0 means no countdown is running.
	/// </summary>
	int down_count_cross;
	/// <summary>
	/// Index handed to the next shot line; it is never reset or decremented.
	/// </summary>
	int count_linespots;

	const float def_speed_select_eff_move = 2f;
	const float def_amplitude_explose_cam = 0.2f;//интенсивность тряски
	const float def_time_explose_cam = 0.2f;
	/// <summary>
	/// Captured once in Start; each pulse writes relative to this value, so any other change to the
	/// main camera's size is overwritten while a pulse runs.
	/// </summary>
	float init_val_explos_cam;
	bool b_cam_explosion;
	float start_time_explos_cam;
	/// <summary>
	/// May be null, which both the start and the end of a pulse check before toggling it.
	/// </summary>
	Animator spAnimMainCam;

	ManagerGlobaLFunc PMClobalFunc;

	//========================================================================
	void Awake(){//вызывается до Start()
		// Created in Awake rather than Start so the events exist before any other component's
		// Start subscribes.
		EventLastShotFly = new EventIntArgument ();
		EventItemDestroyedByShot = new EventTransformArgument ();
	}
	// Use this for initialization
	void Start () {//только при активном объекте 
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		ListParticleBombExplos = new List<GameObject> ();
		ListParticleLightExplos = new List<GameObject> ();
		ListParticleElementExplos = new List<GameObject> ();
		DictSelectEffect = new Dictionary<GameObject, GameObject>();
		ListParticleOneColorEff = new List<GameObject> ();
		ListParticleHitLineOfShot = new List<GameObject> ();

		ListSetOfPartObjLines = new List<List<GameObject>> ();

		// Every template below is fetched by child index, so reordering this object's children
		// swaps effects without any error; child 1 is not read here.
		EffCamera = transform.GetChild (0).GetComponent<Camera> ();

		objBombaTemplate = transform.GetChild (2).gameObject;//объект, чтобы создавать объекты взрывов
		objExplosLightTemplate = transform.GetChild (3).gameObject;//объект, чтобы создавать объекты взрывов
		objCrossEffect = transform.GetChild (4).gameObject;//объект крестика на выбранном элементе
		objElementExplosTemplate = transform.GetChild (5).gameObject;
		objLightingTemplate = transform.GetChild (6).gameObject;
		objSelectEffectContainerTemplate = transform.GetChild (7).gameObject;//объект, чтобы создавать объекты эффектов выбора
		objOneColorEffectTemplate = transform.GetChild (8).gameObject;

		objBomba2Template = transform.GetChild (9).gameObject;//объект, чтобы создавать объекты взрывов
		objSelect2Effect = transform.GetChild (10).gameObject;//объект, чтобы создавать эффект выбора ракетой
		ObjSelect2HitEffect = transform.GetChild (11).gameObject;//объект, чтобы создавать эффект попадания ракеты

		objBomba3Template = transform.GetChild (12).gameObject;//объект, чтобы создавать объекты взрывов

		objBomba4Template = transform.GetChild (13).gameObject;//объект, чтобы создавать объекты взрывов

		ObjLineOfShot1Template = transform.GetChild (14).gameObject;//объект, чтобы создавать линию выстрела
		ObjLineOfShotHit1Template = transform.GetChild (15).gameObject;//объект, чтобы создавать линию выстрела
		ObjLineOfShot2Template = transform.GetChild (16).gameObject;//объект, чтобы создавать линию выстрела
		ObjLineOfShotHit2Template = transform.GetChild (17).gameObject;//объект, чтобы создавать линию выстрела
		ObjLineOfShot3Template = transform.GetChild (18).gameObject;//объект, чтобы создавать линию выстрела
		ObjLineOfShotHit3Template = transform.GetChild (19).gameObject;//объект, чтобы создавать линию выстрела

		objBomba5Template = transform.GetChild (20).gameObject;//объект, чтобы создавать объекты взрывов
		objBomba6Template = transform.GetChild (21).gameObject;//объект, чтобы создавать объекты взрывов
		objBomba7Template = transform.GetChild (22).gameObject;//объект, чтобы создавать объекты взрывов
		objBomba8Template = transform.GetChild (23).gameObject;//объект, чтобы создавать объекты взрывов
		objBomba9Template = transform.GetChild (24).gameObject;//объект, чтобы создавать объекты взрывов

		objElementExplos2Template = transform.GetChild (25).gameObject;
		objTrailFlyElementTemplate = transform.GetChild (26).gameObject;

		// Normal and point are reset on every conversion, so these initial values never reach a
		// raycast.
		PPlaneObj = new Plane (Vector3.forward, new Vector3(0f, 0f, 0f));

		count_objects = 0;

		z_persp_cross = objCrossEffect.transform.position.z;

		// Started after the queues exist, since its passes read them; the coroutine stops only
		// when this object is deactivated or destroyed.
		StartCoroutine (DeleteProcessUnUsedParticle ());

		down_count_cross = 0;
		count_linespots = 0;

		// Camera.main must exist at Start; its current size becomes the rest value the pulse
		// returns toward.
		init_val_explos_cam = Camera.main.orthographicSize;
		spAnimMainCam = Camera.main.GetComponent<Animator> ();

		// Registers with the global manager last, once every field is filled, so callers that
		// reach this object through the manager find it fully set up.
		PMClobalFunc.SetReferenceObjEffectClearItDigTheGr (gameObject);
	}

	//============================
	//включить крестик выбора
	public void SetCrossEffectToPosition(Vector3 pos_world_ortho_v3){
		if (!objCrossEffect.activeSelf) {
			objCrossEffect.SetActive (true);
		}
		// Converted at the cross's own depth so it appears over the same screen spot as the ortho
		// position.
		Vector3 pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_cross);
		objCrossEffect.transform.position = pos_war;
		// The coroutine counts 3→2→1 one frame at a time and hides the cross at 1, so it stays
		// visible about two frames after the last call; calling every frame keeps it shown.
		down_count_cross = 3;
	}

	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//включить эффект молнии
	public GameObject ActivateLighting(Vector3 pos_w_ortho_start, Vector3 pos_w_ortho_end, Vector3 pos_w_ortho_explos){
		// The bolt is not queued for cleanup: the returned clone belongs to the caller, which must
		// destroy it.
		count_objects++;

		GameObject ParticleLighting = GameObject.Instantiate (objLightingTemplate);
		ParticleLighting.name = "Lighting_"+count_objects.ToString();

		LightningBoltPathScript Lightning = ParticleLighting.GetComponent<LightningBoltPathScript> ();
		Vector3 pos_war;
		// Both endpoints use the bolt template's depth, so the path lies in one z-plane.
		float z_persp_pos = Lightning.transform.position.z;

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_w_ortho_start, z_persp_pos);
		GameObject LightStart = new GameObject();
		LightStart.name = "lighting_start_"+count_objects.ToString();
		LightStart.transform.position = pos_war;
		LightStart.transform.parent = ParticleLighting.transform;
		pos_war =  ConvertWorldOrthoToWorldPersp(pos_w_ortho_end, z_persp_pos);
		GameObject LightEnd = new GameObject();
		LightEnd.name = "lighting_end_"+count_objects.ToString();
		LightEnd.transform.position = pos_war;
		LightEnd.transform.parent = ParticleLighting.transform;

			// Clears whatever path the template carried so the bolt runs only between the two new
			// endpoints; those are children of the clone and are destroyed with it.
			Lightning.LightningPath.RemoveRange (0, Lightning.LightningPath.Count);
			Lightning.LightningPath.Add (LightStart);
			Lightning.LightningPath.Add (LightEnd);

		ParticleLighting.SetActive(true);
		return ParticleLighting;
	}//end func ActivateLighting()

	//включить эффект взрыва молнии
	public void ActivateLightingExplosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;
		float z_persp_pos = objExplosLightTemplate.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objExplosLightTemplate);
		ObjParticle.name = "Light_Explos"+count_objects.ToString();
		// The cleanup pass reads the ParticleSystem on child 0 of this clone, so the template
		// needs one there.
		ListParticleLightExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateLightingExplosion ()
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//включить эффект взрыва бомбы
	public void ActivateBombExplosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		// Each bomb variant takes its depth from its own template, so variants can sit at
		// different distances from the effect camera.
		float z_persp_pos = objBombaTemplate.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBombaTemplate);
		ObjParticle.name = "Bomb_Explos"+count_objects.ToString();
		// All bomb variants share this queue; cleanup reads child 0's ParticleSystem and indexes
		// the head without a null check, so these clones must be destroyed only by the coroutine.
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBombExplosion()

	//включить эффект взрыва бомбы2
	public void ActivateBomb2Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba2Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba2Template);
		ObjParticle.name = "Bomb2_Explos"+count_objects.ToString();
		// Same steps as ActivateBombExplosion with the second template, queued in the shared bomb
		// queue.
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb2Explosion()


	//включить эффект взрыва бомбы3
	public void ActivateBomb3Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba3Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba3Template);
		ObjParticle.name = "Bomb3_Explos"+count_objects.ToString();
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb3Explosion()

	//включить эффект взрыва бомбы4
	public void ActivateBomb4Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba4Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba4Template);
		ObjParticle.name = "Bomb4_Explos"+count_objects.ToString();
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb4Explosion()

	//взрыв пшик для 4-ого вида элемнта
	public void ActivateElementExplosion(Vector3 pos_world_ortho_v3, Color ccol_elem){
		Vector3 pos_war;
		float z_persp_pos = objElementExplosTemplate.transform.position.z;

		count_objects++;
		GameObject ParticleEx = GameObject.Instantiate (objElementExplosTemplate);
		ParticleEx.name = "Element_Explos"+count_objects.ToString();

		// main is a struct wrapper that writes through to the clone's system, so setting
		// startColor on this copy tints only the clone and leaves the template unchanged.
		var particleStartColor = ParticleEx.GetComponent<ParticleSystem> ().main;
		particleStartColor.startColor = ccol_elem;

		// This queue's cleanup reads the ParticleSystem on the root object, not on a child.
		ListParticleElementExplos.Add (ParticleEx);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ParticleEx.transform.position = pos_war;
		ParticleEx.SetActive(true);
	}//end func void ActivateElementExplosion()

	//включить запущенный к объекту эффект выбора
	public void ActivateSelectEffect(Vector3 pos_world_ortho_start_v3, Vector3 pos_world_ortho_end_v3){
		GameObject ObjSelEfControl;

		GameObject ObjParticle1;
		GameObject ObjParticle2;

		// Depth comes from the container's first child, the particle that will move toward the
		// target.
		float z_persp_pos = objSelectEffectContainerTemplate.transform.GetChild(0).gameObject.transform.position.z;
		Vector3 pos_war = ConvertWorldOrthoToWorldPersp(pos_world_ortho_start_v3, z_persp_pos);

		ObjSelEfControl = GameObject.Instantiate (objSelectEffectContainerTemplate, pos_war, Quaternion.identity);

		count_objects++;
		ObjParticle1 = ObjSelEfControl.transform.GetChild (0).gameObject;
		ObjParticle2 = ObjSelEfControl.transform.GetChild (1).gameObject;

		// Both particles are unparented before the container is destroyed below; otherwise Destroy
		// would remove them with it. They keep their world positions.
		ObjParticle1.transform.parent = null;
		ObjParticle1.name = "Select_Effect"+count_objects.ToString();
		ObjParticle2.transform.parent = null;
		ObjParticle2.name = "Select_Effect_Target"+count_objects.ToString();

		pos_war = ConvertWorldOrthoToWorldPersp(pos_world_ortho_end_v3, z_persp_pos);
		ObjParticle2.transform.position = pos_war;

		ObjParticle1.SetActive(true);
		ObjParticle2.SetActive(true);

		// Each call clones new objects, so the key is never a duplicate and Add does not throw.
		DictSelectEffect.Add(ObjParticle1, ObjParticle2);

		Destroy (ObjSelEfControl);
	}//end func void ActivateSelectEffect()

	//включить запущенный к объекту эффект выбора ракетой
	public void ActivateSelectEffect2(Vector3 pos_world_ortho_start_v3, Vector3 pos_world_ortho_end_v3, float speed_fly){
		GameObject ObjParticle;
		// Direction is computed in ortho space before conversion; equal start and end give a zero
		// vector.
		Vector3 vec_direct = (pos_world_ortho_end_v3 - pos_world_ortho_start_v3).normalized;

		float z_persp_pos = objSelect2Effect.transform.position.z;
		Vector3 pos_war = ConvertWorldOrthoToWorldPersp(pos_world_ortho_start_v3, z_persp_pos);

		ObjParticle = GameObject.Instantiate (objSelect2Effect, pos_war, Quaternion.identity);
		ObjParticle.transform.forward = vec_direct;

		select_effect2_control_class scr_ss = ObjParticle.GetComponent<select_effect2_control_class> ();

		pos_war = ConvertWorldOrthoToWorldPersp(pos_world_ortho_end_v3, z_persp_pos);
		// The rocket script receives the target already converted to effect-camera space, a
		// reference back to this component and the flight speed.
		scr_ss.targ_pos_v3 = pos_war;
		scr_ss.Pcontrol_effect_clearit8_class = this;
		scr_ss.def_fly_speed = speed_fly;

		count_objects++;
		ObjParticle.name = "Select_Effect2_" + count_objects.ToString();

		//------------------------------------------------
		z_persp_pos = ObjSelect2HitEffect.transform.position.z;
		pos_war = ConvertWorldOrthoToWorldPersp(pos_world_ortho_end_v3, z_persp_pos);
		// The hit effect is cloned now at the target, kept inactive and handed to the rocket
		// script instead of being queued here.
		scr_ss.ObjParticleHit =  GameObject.Instantiate (ObjSelect2HitEffect, pos_war, Quaternion.identity);

		scr_ss.ObjParticleHit.SetActive(false);
		scr_ss.ObjParticleHit.name = "SelectHit_Effect2_"+count_objects.ToString();

		ObjParticle.SetActive(true);
	}//end func void ActivateSelectEffect2()

	//нанести выстрел
	public int StartLineOfShot(Vector3 pos_world_ortho_start_v3, Vector3 direct_v3, GameObject objDoNotDestroyTarget, float interval, int types_of_shot, bool b_first_kill_last, bool b_kill_target){
		// The start depth is always overwritten with 185, whatever z the caller passed.
		pos_world_ortho_start_v3.z = 185f;

		Quaternion quatern_vec = Quaternion.LookRotation (direct_v3);

		GameObject ObjHolderLine = new GameObject ();
		line_control_of_shot_control_class script_of_line = ObjHolderLine.AddComponent<line_control_of_shot_control_class> ();

		script_of_line.Pcontrol_effect_clearit8_class = this;
		script_of_line.index_lineshot = count_linespots;
		count_linespots++;

		GameObject ObjT, ObjTH;
		// Types 1 to 3 pick the matching line and hit templates; any other value falls back to
		// type 3.
		switch (types_of_shot) {
		case 1:
			ObjT = ObjLineOfShot1Template;
			ObjTH = ObjLineOfShotHit1Template;
			break;
		case 2:
			ObjT = ObjLineOfShot2Template;
			ObjTH = ObjLineOfShotHit2Template;
			break;
		case 3:
			ObjT = ObjLineOfShot3Template;
			ObjTH = ObjLineOfShotHit3Template;
			break;
		default:
			ObjT = ObjLineOfShot3Template;
			ObjTH = ObjLineOfShotHit3Template;
			break;
		}

		script_of_line.RunLineOfShot (pos_world_ortho_start_v3, quatern_vec, interval, direct_v3, objDoNotDestroyTarget, ObjT, ObjTH, b_first_kill_last, b_kill_target);

		// Returns the counter after the increment, which is this line's index plus one; e.g. the
		// first line gets index 0 and the call returns 1.
		return count_linespots;
	}//int StartLineOfShot()

	//при попадании стартовой точки
	public void OnHitStartLineOfShot(GameObject objHitParticl){
		// Queued for the cleanup pass, which reads the ParticleSystem on child 1 and drops null
		// heads, so an object here may also be destroyed elsewhere.
		ListParticleHitLineOfShot.Add (objHitParticl);
	}

	public void RemoveListOfPartAnyLine(List<GameObject> listLine){
		// List removal compares references and does nothing when the list is not present.
		ListSetOfPartObjLines.Remove (listLine);
	}

	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//включить эффект взрыва бомбы5
	public void ActivateBomb5Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba5Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba5Template);
		ObjParticle.name = "Bomb5_Explos"+count_objects.ToString();
		// Bombs 5 to 9 follow the same steps, each with its own template and name prefix, and all
		// go into the shared bomb queue.
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb5Explosion()

	//включить эффект взрыва бомбы6
	public void ActivateBomb6Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba6Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba6Template);
		ObjParticle.name = "Bomb6_Explos"+count_objects.ToString();
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb6Explosion()

	//включить эффект взрыва бомбы7
	public void ActivateBomb7Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba7Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba7Template);
		ObjParticle.name = "Bomb7_Explos"+count_objects.ToString();
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb7Explosion()

	//включить эффект взрыва бомбы8
	public void ActivateBomb8Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba8Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba8Template);
		ObjParticle.name = "Bomb8_Explos"+count_objects.ToString();
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb8Explosion()

	//включить эффект взрыва бомбы9
	public void ActivateBomb9Explosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objBomba9Template.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objBomba9Template);
		ObjParticle.name = "Bomb9_Explos"+count_objects.ToString();
		ListParticleBombExplos.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateBomb9Explosion()

	//взрыв пшик для 4-ого вида элемнта2
	public void ActivateElementExplosion2(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;
		float z_persp_pos = objElementExplos2Template.transform.position.z;

		count_objects++;
		GameObject ParticleEx = GameObject.Instantiate (objElementExplos2Template);
		ParticleEx.name = "Element_Explos2_"+count_objects.ToString();

		// Unlike ActivateElementExplosion, no colour is set, so the template's own start colour is
		// kept; cleanup reads the root's ParticleSystem.
		ListParticleElementExplos.Add (ParticleEx);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ParticleEx.transform.position = pos_war;
		ParticleEx.SetActive(true);
	}//end func void ActivateElementExplosion2()

	//включить шлейф за летящим элементом
	public GameObject ActivateTrailOfElement(GameObject parentObj){
		// Scale is set to one before parenting, and assigning parent keeps world scale, so the
		// trail keeps unit world scale whatever the parent's scale.
		GameObject ObjTrail =  GameObject.Instantiate (objTrailFlyElementTemplate, parentObj.transform.position, Quaternion.identity);
		ObjTrail.transform.localScale = Vector3.one;
		ObjTrail.transform.parent = parentObj.transform;
		ObjTrail.SetActive(true);

		// Not queued for cleanup; the trail is destroyed with its parent unless the caller removes
		// it first.
		return ObjTrail;
	}//end func GameObject ActivateTrailOfElement()

	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//включить эффект взрыва бомбы одного цвета
	public void ActivateOneColorExplosion(Vector3 pos_world_ortho_v3){
		Vector3 pos_war;

		float z_persp_pos = objOneColorEffectTemplate.transform.position.z;

		count_objects++;
		GameObject ObjParticle = GameObject.Instantiate (objOneColorEffectTemplate);
		ObjParticle.name = "OneColor_Explos"+count_objects.ToString();
		// This queue's cleanup reads the ParticleSystem on the root object, without a null check
		// on the head.
		ListParticleOneColorEff.Add (ObjParticle);

		pos_war =  ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_pos);
		ObjParticle.transform.position = pos_war;
		ObjParticle.SetActive(true);
	}//end func ActivateOneColorExplosion()

	public void CameraExplosionEffect(){
		// A call while a pulse is running is ignored and does not restart its timer.
		if (b_cam_explosion == false) {
			b_cam_explosion = true;
			start_time_explos_cam = Time.time;

			if (spAnimMainCam != null) {
				spAnimMainCam.enabled = false;
			}
		}
	}

	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//функции вспомогательные
	public static Vector3 ConvertWorldOrthoToWorldPersp(Vector3 pos_world_ortho_v3, float z_persp_pos){
		// Projects the ortho point to screen pixels with the main camera, casts a ray from the
		// effect camera through those pixels and returns where it crosses the plane z =
		// z_persp_pos. The effect then shows over the same screen spot at the chosen depth.
		Vector3 pos = Camera.main.WorldToScreenPoint (pos_world_ortho_v3);
		float distance;
		Ray ray = EffCamera.ScreenPointToRay (pos);
		PPlaneObj.SetNormalAndPosition (Vector3.forward, new Vector3 (0, 0, z_persp_pos));
		PPlaneObj.Raycast (ray, out distance);
		pos = ray.GetPoint (distance);
		return pos;
	}//end func Vector3 ConvertWorldOrthoToWorldPersp()

	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------------
	//процесс удаления неиспользованных частиц
	IEnumerator DeleteProcessUnUsedParticle(){
		// Each pass waits ten frames, counting the cross down once per frame, and then checks
		// every queue once.
		while (true) {
			for(int i=0; i<10; i++){
				yield return null;
				if (down_count_cross != 0) {
					down_count_cross--;
					// Hiding at 1 rather than 0 gives a start value of 3 two visible frames; the
					// next frame takes the counter to 0, where it stays.
					if (down_count_cross == 1) {
						objCrossEffect.SetActive (false);
					}
				}
			}

			GameObject gObj;
			GameObject gObjPartic;
			// Only the head of each queue is checked per pass, so at most one object per queue is
			// destroyed every ten frames, and a long-lived head holds back finished clones behind
			// it.
			if (ListParticleHitLineOfShot.Count != 0) {
				gObj = ListParticleHitLineOfShot [0];
				// A null head was destroyed elsewhere and is dropped so it cannot block the queue.
				if (gObj != null) {
					gObjPartic = gObj.transform.GetChild (1).gameObject;
					if (gObjPartic.GetComponent<ParticleSystem> ().IsAlive () == false) {
						ListParticleHitLineOfShot.Remove (gObj);
						Destroy (gObj);
					}
				} else {
					ListParticleHitLineOfShot.RemoveAt (0);
				}
			}

			if (ListParticleLightExplos.Count != 0) {
				gObj = ListParticleLightExplos [0];
				if (gObj != null) {
					gObjPartic = gObj.transform.GetChild (0).gameObject;
					if (gObjPartic.GetComponent<ParticleSystem> ().IsAlive () == false) {
						ListParticleLightExplos.Remove (gObj);
						Destroy (gObj);
					}
				} else {
					ListParticleLightExplos.RemoveAt (0);
				}
			}

			if (ListParticleBombExplos.Count != 0) {
				gObj = ListParticleBombExplos [0];
				gObjPartic = gObj.transform.GetChild (0).gameObject;
				if (gObjPartic.GetComponent<ParticleSystem> ().IsAlive () == false) {
					ListParticleBombExplos.Remove (gObj);
					Destroy (gObj);
				}
			}

			if (ListParticleElementExplos.Count != 0) {
				gObj = ListParticleElementExplos [0];
				if (gObj.GetComponent<ParticleSystem> ().IsAlive () == false) {
					ListParticleElementExplos.Remove (gObj);
					Destroy (gObj);
				}
			}

			if (ListParticleOneColorEff.Count != 0) {
				gObj = ListParticleOneColorEff [0];
				if (gObj.GetComponent<ParticleSystem> ().IsAlive () == false) {
					ListParticleOneColorEff.Remove (gObj);
					Destroy (gObj);
				}
			}

			if (DictSelectEffect.Count != 0) {
				
				// Pairs are collected first because a Dictionary can't be changed while it is
				// enumerated. The list holds key, value, key, value, so stepping by two removes
				// only keys.
				List<GameObject> ListParticleSelectDelete = new List<GameObject> ();
				foreach (KeyValuePair<GameObject, GameObject> kvp in DictSelectEffect) {
					gObjPartic = kvp.Key;
					gObj = kvp.Value;

					// A selection particle that deactivated itself marks its pair as finished.
					if (gObjPartic.activeSelf == false) {
						ListParticleSelectDelete.Add (gObjPartic);
						ListParticleSelectDelete.Add (gObj);
					}
				}
				for (int i = 0; i < ListParticleSelectDelete.Count; i += 2) {
					DictSelectEffect.Remove (ListParticleSelectDelete [i]);
				}
				// Both objects of every finished pair are destroyed.
				while (ListParticleSelectDelete.Count != 0) {
					gObj = ListParticleSelectDelete [0];
					ListParticleSelectDelete.RemoveAt (0);
					Destroy (gObj);
				}
			}//end if DictSelectEffect
		}//конец while (true) 
	}//IEnumerator DeleteProcessUnUsedParticle()

	//при старте любом точечного выстрела на постоянную точку
	public void OnStartSelectHit(GameObject gObj){
		// Queued with the light explosions, so the object needs a ParticleSystem on child 0 and is
		// destroyed once that system stops.
		ListParticleLightExplos.Add(gObj);
	}

	void Update(){
		if (b_cam_explosion == true) {
			// Progress runs 0..1 over 0.2 s; e.g. 0.1 s after the start gives 0.5, and the size
			// becomes the rest size minus 0.2 times the curve's value at 0.5.
			float fLerpProgress = Mathf.Clamp01 ((Time.time - start_time_explos_cam) / def_time_explose_cam);

			Camera.main.orthographicSize = init_val_explos_cam - def_amplitude_explose_cam *
				CurveEffCameraExplos.Evaluate (fLerpProgress);

			// Clamp01 returns exactly 1 once the time is up, so this equality ends the pulse. The
			// size stays at the curve's final value and matches the rest size only if the curve
			// ends at 0.
			if (fLerpProgress == 1f) {
				b_cam_explosion = false;
				if (spAnimMainCam != null) {
					spAnimMainCam.enabled = true;
				}
			}
		}
	}
}//конец class control_effect_clearit8_class
