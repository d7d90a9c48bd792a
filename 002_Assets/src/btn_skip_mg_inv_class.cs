/*
 * Drives the minigame skip button: it builds the button's look, keeps the button alive across
 * scene loads and plays a two-phase fill animation on objects owned by ManagerMinigame. Start
 * hands this object to ManagerMinigame, sets up the sprite and text profile, and adds the button
 * to the global list of minigame objects. Loading an "mg" scene and clicking both go through
 * ManagerMinigame.StartFillingMinigameSkip, with a different flag for each. StartSkipFilling runs
 * a coroutine that turns PSkipFullFillObj2 through 180 degrees, swaps z depths, turns it another
 * 180 degrees, then resets the fill and fires the skip particles.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class btn_skip_mg_inv_class : MonoBehaviour 
{
	// define inspector
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	private float	StartTime;
	/// <summary>
	/// Phase flag for the coroutine: false while the first half-turn runs, true during the second.
	/// Together with StartTime it is the only state shared between StartSkipFilling and
	/// ProcessSkipFilling.
	/// </summary>
	private bool state_filling;		// false - clear, true - Full
	const float def_fast_fill_time = 0.3f;
	private ManagerGlobaLFunc PMClobalFunc;

	/// <summary>
	/// The button lives through DontDestroyOnLoad, so Unity calls this after every later scene
	/// load. It starts filling only when the active scene's name contains "mg".
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		if(SceneManager.GetActiveScene().name.Contains("mg") == true)
		{
			ManagerMinigame.StartFillingMinigameSkip(true);
		}
	}

	void Start () 
	{
		ManagerMinigame.SetReferenceBtnSkipMg(gameObject);

		StructDefineGuiBtnWithFont guiProfile;
		buttonfont_chang_img_behav _component_behaviour = gameObject.GetComponent<buttonfont_chang_img_behav>();
		guiProfile.SpriteNorm = SpriteNorm;
		guiProfile.SpriteHover = SpriteHover;
		guiProfile.SpritePressed = SpritePressed;
		guiProfile.SpriteInActive = SpriteInActive;

		guiProfile.numAtlas = 16;
		guiProfile.nameNorm = "mg_skip";
		guiProfile.nameHover = "mg_skip_h";
		guiProfile.namePressed = "mg_skip_d";
		guiProfile.nameInActive = "mg_skip_i";
		guiProfile.characterSize = 0.1f;

		guiProfile.ColorNormal= Color.white;
		guiProfile.ColorHover= new Color(1.0f, 180.0f / 255.0f, 0.0f);
		guiProfile.ColorPressed= Color.white;
		guiProfile.ColorInActive= new Color(122.0f / 255.0f, 122.0f / 255.0f, 122.0f / 255.0f);
		guiProfile.fontSize = 26;
		guiProfile.fontStyle = FontStyle.Bold;
		guiProfile.bCopyTag = false;
		guiProfile.bMakeAsChild = true;
		guiProfile.fontTemplateType = En_typeFontTemplate.georgia_font;
		guiProfile.textRotation = Quaternion.identity;
		guiProfile.posOffset = Vector3.zero;

		// The caption comes from the "name" attribute of the interface XML tag. If the read fails,
		// the caption is left empty rather than unset.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_skip_mg_inventory");
		if(xml_processing.GetLastXmlOperState() == true)
		{
			guiProfile.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			guiProfile.Text = string.Empty;
		}
		_component_behaviour.InitMyButton(guiProfile);

	   	ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);

		GameObject ObjTextInfo;
		button_scale_behav _component_transform = gameObject.GetComponent<button_scale_behav>();
		_component_transform.InitMyButton(0.1f, 1.03f);	// with text
		_component_behaviour.SetInActive(false);

		ObjTextInfo = _component_behaviour.GetTitleTextObj();
		// The caption object is marked separately so that it survives scene loads along with the
		// button.
		if(ObjTextInfo != null) {
			GameObject.DontDestroyOnLoad(ObjTextInfo);
		}
		GameObject.DontDestroyOnLoad(gameObject);
		PMClobalFunc = ManagerGlobaLFunc.Instance;
	}

	/// <summary>
	/// Each call resets the clock and the phase, then starts a new coroutine that reads and writes
	/// these same two fields.
	/// </summary>
	public void StartSkipFilling()
	{
		StartTime = Time.time;
		state_filling = false;
		StartCoroutine(ProcessSkipFilling());
	}

	IEnumerator ProcessSkipFilling()
	{
		Vector3 angle_v3;

		angle_v3 = Vector3.zero;
		while(true)
		{
			// Time counts from the start of the current phase, because StartTime is reset at the
			// phase switch.
			float delta_time = Time.time - StartTime;

			if(state_filling == false)
			{
				// bFastFilling is checked on every frame. If it turns true after 0.3 s of a phase
				// have passed, that phase ends on the next frame.
				if(ManagerMinigame.bFastFilling == true)
				{
					if(delta_time < def_fast_fill_time)
					{
						// The angle runs linearly from 0 to -180 over 0.3 s. For example, at 0.15
						// s it gives -90.
						angle_v3.z = -180f* delta_time / def_fast_fill_time;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;

					}
					else
					{
						angle_v3.z = -180f;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;

						// At the end of the first half, the full-fill object is moved to z 53 and
						// the empty-fill object to z 54. The rotation is not changed here.
						angle_v3 = ManagerMinigame.PSkipFullFillObj.transform.position;
						angle_v3.z = 53;
						ManagerMinigame.PSkipFullFillObj.transform.position = angle_v3;

						angle_v3 = ManagerMinigame.PSkipEmptyFillObj2.transform.position;
						angle_v3.z = 54;
						ManagerMinigame.PSkipEmptyFillObj2.transform.position = angle_v3;

						state_filling = true;
						StartTime = Time.time;
					}
				}
				else
				{
					if(delta_time < ManagerMinigame.skip_TimeFilling)
					{
						// Example with skip_TimeFilling = 10: at delta_time 2.5 the angle is -180
						// * 2.5 / 10 = -45.
						angle_v3.z = -180f * delta_time / ManagerMinigame.skip_TimeFilling;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;

					}
					else
					{
						angle_v3.z = -180f;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;

						angle_v3 = ManagerMinigame.PSkipFullFillObj.transform.position;
						angle_v3.z = 53;
						ManagerMinigame.PSkipFullFillObj.transform.position = angle_v3;

						angle_v3 = ManagerMinigame.PSkipEmptyFillObj2.transform.position;
						angle_v3.z = 54;
						ManagerMinigame.PSkipEmptyFillObj2.transform.position = angle_v3;

						state_filling = true;
						StartTime = Time.time;
					}
				}
			}
			else
			{
				if(ManagerMinigame.bFastFilling == true)
				{
					if(delta_time < def_fast_fill_time)
					{
						// The second half continues from -180 to -360. At 0.15 s of the fast phase
						// this gives -270.
						angle_v3 = new Vector3(0f, 0f, -(180f + 180f * delta_time / def_fast_fill_time));
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
					}
					else
					{
						// Both fill objects return to their stored start rotations, and the
						// collider is turned back on. `break` then ends the coroutine.
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = ManagerMinigame.InitialQuaternFullFill2;
						ManagerMinigame.PSkipFullFillObj.transform.rotation = ManagerMinigame.InitialQuaternFullFill;

						state_filling = false;

						ManagerMinigame.BoxCollidFullFill.enabled = true;

						// stop fast filling !!!
						ManagerMinigame.Pbtn_skip_mg_chang_img_behav.SetInActive(true);
						// The particle effect runs only when the global function object reports
						// the minigame table as visible.
						if(PMClobalFunc.IsMinigameTableInVisibleZone() == true)
						{
							ManagerMinigame.PParticleSkipObj.SetActive(true);
							ManagerMinigame.PParticleSkipObj.transform.position = ManagerMinigame.Pparticle_mg_skip_class.InitialCoordV3;
							ManagerMinigame.PParticleSkipAnimator.SetTrigger("F_start_animation");
						}
						break;

					}
				}
				else
				{
					if(delta_time < ManagerMinigame.skip_TimeFilling)
					{
						// Example with skip_TimeFilling = 10: at 5 s into the second phase, -(180
						// + 90) = -270.
						angle_v3 = new Vector3(0f, 0f, -(180f + 180f * delta_time / ManagerMinigame.skip_TimeFilling));
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
					}
					else
					{
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = ManagerMinigame.InitialQuaternFullFill2;
						ManagerMinigame.PSkipFullFillObj.transform.rotation = ManagerMinigame.InitialQuaternFullFill;

						state_filling = false;

						ManagerMinigame.BoxCollidFullFill.enabled = true;

						// stop fast filling !!!
						ManagerMinigame.Pbtn_skip_mg_chang_img_behav.SetInActive(true);
						if(PMClobalFunc.IsMinigameTableInVisibleZone() == true)
						{
							ManagerMinigame.PParticleSkipObj.SetActive(true);
							ManagerMinigame.PParticleSkipObj.transform.position = ManagerMinigame.Pparticle_mg_skip_class.InitialCoordV3;
							ManagerMinigame.PParticleSkipAnimator.SetTrigger("F_start_animation");
						}
						break;
					}
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// Plays the click sound, then asks ManagerMinigame to start filling with false, where loading
	/// a scene passes true.
	/// </summary>
	void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);
		ManagerMinigame.StartFillingMinigameSkip(false);
	}
}
