/*
 * Options-menu button that flips the fullScreen flag on the object returned by
 * GetSaveSceneStruct("throw_scene"). It then shows the matching sprite, sets Screen.fullScreen and
 * reruns the game resolution setup. Clicks within 0.07 s of the last accepted one are ignored.
 */
using UnityEngine;

public class btn_fullscreen_contol : MonoBehaviour, I3dScaleInitParam
{
	public Sprite sp_TexFullScrOn;
	public Sprite sp_TexFullScrOff;
	
	SpriteRenderer sprenderComp;
	ManagerGlobaLFunc PMClobalFunc;

	float TimeMDownFireOnce;
	StructThrowScenes PStr_throw_scene;

	void Start()
	{
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
		Vector2 resizeTo = new Vector2(0.5f, 0.5f);
		sprenderComp = gameObject.GetComponent<SpriteRenderer>();
		// OnMouseDown and SetFullScreenBeforeOpen both use this reference, so neither may run
		// before Start.
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		button_scale_behav script_component = gameObject.GetComponent<button_scale_behav>();
		script_component.InitMyButton(0.1f, 1.1f);
		initial_position = transform.position;
	}

	Vector3 initial_position;
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	void OnMouseDown()
	{
		float crntTime;

		crntTime = Time.time;
		if (TimeMDownFireOnce + 0.07 < crntTime)
		{
			ManagerSound.PlaySound("click_button", 2);
			PStr_throw_scene = (StructThrowScenes)PMClobalFunc.GetSaveSceneStruct("throw_scene");
			if (PStr_throw_scene.fullScreen)
			{
				PStr_throw_scene.fullScreen = false;
			}
			else
			{
				PStr_throw_scene.fullScreen = true;
			}
			// This call re-reads the structure into PStr_throw_scene and applies
			// Screen.fullScreen, so the next line passes the value just read back.
			SetFullScreenBeforeOpen();
			ManagerGlobaLFunc.InitGameResolutionOnStart(Camera.main, false, PStr_throw_scene.fullScreen);
			TimeMDownFireOnce = Time.time;
		}
	}

	//функция для того чтобы вызвать ее изначально, после того как буфферная структура была заполнена, а также
	//каждый раз, при повторном открытии опций
	public void SetFullScreenBeforeOpen()
	{
		// Besides the sprite, this also switches the real screen mode, so calling it when the
		// options open applies the stored setting.
		PStr_throw_scene = (StructThrowScenes)PMClobalFunc.GetSaveSceneStruct("throw_scene");
		if (PStr_throw_scene.fullScreen)
		{
			sprenderComp.sprite = sp_TexFullScrOn;
			Screen.fullScreen = true;
		}
		else
		{
			sprenderComp.sprite = sp_TexFullScrOff;
			Screen.fullScreen = false;
		}
	}
}
