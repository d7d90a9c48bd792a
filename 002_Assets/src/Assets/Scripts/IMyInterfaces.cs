/*
 * Declares shared contracts and has no behaviour of its own. It holds interfaces for cursor
 * dragging, shop items, language change, message-box callbacks, pulsing scale, player profile
 * selection and hog click reactions, plus delegate types used as callbacks and the enums that name
 * game states, sources and indices. Several enums have explicit numbers, so code that casts them
 * to int depends on those values, not on the order of declaration.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IMouseAttaching
{
	void AttachToCursor();
	/// <summary>
	/// Same as the parameterless overload, but with a 2D offset between the cursor and the object.
	/// </summary>
	void AttachToCursor(Vector2 v2_offset);
	void DetachFromCursor(bool b_full_detach);
	bool IsAttachedToCursor();
	void ComeBackToInitPosition();
	void ChangeLayerBeforeAttaching(string layerName);
}

public interface IItemParameters
{
	int GetItemPrice();
	void ShowBoughtView();
	int getHashCodeOfName();
	string getTitleItem();
	bool IsBought();
	void SetMouseOverIt(bool b_m_over);
	bool IsMouseOverIt();

	Vector3 GetItemPosition();
	En_type_garden_item GetItemType();
	
	void StartBuyEffect();
	void ShowBoughtAtStart();
	/// <summary>
	/// Returns the GameObject behind the item, so callers can reach Unity components through the
	/// interface.
	/// </summary>
	GameObject getGO();
}

public interface ILanguageChange
{
	void OnLanguageChanged(string newLang);
}

public interface ISaveScenes
{
	string GetStructSceneName();
}

public interface IMsgCallBack
{
	/// <summary>
	/// Receives the title of the pressed button and an int that the caller passed in, so one
	/// handler can serve several message boxes.
	/// </summary>
	void OnUserPressedBtnMsgBox(string title_btn,int parameter_cb);
}


public interface IScaleFieldValue
{
	void SetScaleParameters(float speed,float amplitude);
	void SetInitScale(Vector3 init_sc_v3); 
	void StartScale(bool b_from_init_scale);
	/// <summary>
	/// The two flags are independent: whether to stop at once and whether to snap back to the scale
	/// set by SetInitScale.
	/// </summary>
	void StopScale(bool b_immediatly,bool b_jump_to_init_scale);
	
}

public interface IPlayerProfileMove
{
	bool GetSelectedPlayerState();
	void SetSelectedPlayerState(bool state);
	string GetPlayerName();	
}


/// <summary>
/// The numbers are explicit and out of declaration order: Bloom is 1 and Flare is 2, so casting 1
/// gives Bloom.
/// </summary>
public enum LensFlareTypes
{
	BloomAndFlare = 0,
	Flare = 2,
	Bloom = 1
};

public enum IngredientUnit 
{
	Spoon,      // Ложка
	Cup,        // Стакан
	Bowl,       // Чашка
	Piece       // Штука
}

public delegate void _TDialogPhrazeChanged(string old_phraze);

public delegate string _TGetSceneAfterDouble();

public delegate int _TGetNextSpecialBgMusic(En_type_ending_bg type_end);

public delegate bool _TTakenInvObjectDelegate(string param);

public delegate void _TOnArriveToInventory(string name_inv);

public delegate void _TOnTutorialClosed(string btn_name);

public delegate void _TOnDiaryClosed();

public delegate void _TOnHelpMinigameClosed();

public delegate void _TOnEndShowTitleEndMinigame(string param);

public delegate void _TOnPressingBtnSkipHog();

public delegate void _TOnEndShowEndOfMg(string param);

public delegate void _TOnEndAskDoubleOrDoubleGame();

public delegate void _TOnEndOpeningAndFadeOutScene();

public delegate void _TIntefaceEndSwimming(En_typeInterface typeInterf);

/// <summary>
/// The only callback here that returns an enum; it receives whether the skip happens at the start
/// of the minigame.
/// </summary>
public delegate En_mg_skip_fill _TOnPressSkipMinigame(bool atStart);

public delegate bool _THelpPressingDelegate();

public delegate void _TOnOpenMenuOptionsOnScene();

public delegate void _TOnClosedMenuOptionsOnScene();

public delegate bool _TOnMouseClickHogItem(GameObject hogObj);

public delegate void _TOnSaveGame();

public delegate void _TOnStartOpenHogGate(int num);

public enum RandomMoveCoordinates
{
	None = 0,
	XY = 1,
	XZ = 2,
	YZ = 3,
	XYZ = 4
}

/// <summary>
/// Matches RandomMoveCoordinates name for name and number for number, so an int cast between the
/// two keeps the same member.
/// </summary>
public enum RandomMoveCoordinates_v1
{
	None = 0,
	XY = 1,
	XZ = 2,
	YZ = 3,
	XYZ = 4
}

public enum MyTextures
{
	play,
	t_share,
	f_share,
	b_share
}

public enum RFX1_TextureShaderProperties
{
	_MainTex = 0,
	_DistortTex = 1,
	_Mask = 2,
	_Cutout = 3,
	_CutoutTex = 4,
	_Bump = 5,
	_BumpTex = 6,
	_EmissionTex = 7,
}

/// <summary>
/// Identical in names and values to RFX1_TextureShaderProperties.
/// </summary>
public enum RFX4_TextureShaderProperties
{
	_MainTex = 0,
	_DistortTex = 1,
	_Mask = 2,
	_Cutout = 3,
	_CutoutTex = 4,
	_Bump = 5,
	_BumpTex = 6,
	_EmissionTex = 7,
}

public enum SpPadStyle
{
	Transparent = 0,
	Clamp = 1,
	Repeat = 2,
}

/// <summary>
/// None is 0, so a fresh or default field reads as None.
/// </summary>
public enum SpFlag
{
	None,
	JustCreated,
	MarkedForDestruction,
}

public enum eWaterShaderType
{
	None = 0,
	WaterDiffuse = 1,
	WaterHeightmap = 2,
	WaterSimple = 3,
}

namespace DigitalRuby.ThunderAndLightning
{
	public interface ICollisionHandler
	{
		/// <summary>
		/// Receives the object, a list of Unity particle collision events and a separate count.
		/// </summary>
		void HandleCollision(GameObject obj, List<ParticleCollisionEvent> collision, int collisionCount);
	}

	public enum LightningBoltQualitySetting
	{
	    UseScript,
	    LimitToQualitySetting
	}

	public enum CameraMode
	{
	    Auto,
	    Perspective,
	    OrthographicXY,
	    OrthographicXZ,
	    Unknown
	}

	public enum LightningCustomTransformState
	{
		Started,
		Executing,
		Ended
	}
}

public interface I3dScaleInitParam
{
	void SetInitialParameters(Vector3 CorrectV3);
}

public interface IHogClickReaction
{
	bool HogClickObjReactionOnMouse(GameObject hogObj);
}

public interface IHogClickGateReaction
{
	bool HogClickGateReactionOnMouse(GameObject ObjGate, GameObject AttachedObj);
}

// Order of the XML files that xml_processing loads.
public enum En_typeXml
{
	dialog,
	diary,
	messages,
	intro_video,
	inventory,
	map,
	hogs,
	minigame,
	minigame_help,
	rejection,
	scene_name,
	interfaces,
	shop,
	notes,
	tutorial
}

public enum En_SourceMoneyFlow
{
	null_source,
	/// <summary>
	/// total is 5, which equals the number of members before it, so it can size an array indexed by
	/// them.
	/// </summary>
	ask_double,
	in_double,
	level_win,
	gaming_win,
	total
}

// Column by column, top to bottom: the order in which hog tables fill their places.
public enum EnHogTextPos
{
	/// <summary>
	/// The index is column times 4 plus row: middle_middle_down is 1*4+2 = 6.
	/// </summary>
	left_top,
	left_middle_up,
	left_middle_down,
	left_bottom,
	middle_top,
	middle_middle_up,
	middle_middle_down,
	middle_bottom,
	right_top,
	right_middle_up,
	right_middle_down,
	right_bottom
}

public enum En_typeFontTemplate
{
	arial_font,
	georgia_font,
	cust_font1
}

public enum En_maskInterface
{
	optmenu,
	map,
	diary,
	dialog,
	miniplan,
	plusplan,
	mghelp
}

public enum EnHogType
{
	/// <summary>
	/// any is 0 and is the default value of the type.
	/// </summary>
	any,
	classic,
	long_classic,
	shadow
}

public enum En_type_ending_bg
{
	end,
	stop,
	soft_stop
}

public enum EnHogTypeModify
{
	simple,
	complex,
	cross_out,
	normal
}

public enum En_ImportanceLog
{
	info,
	ack,
	warning,
	error
}

public enum En_type_garden_item
{
	type0_usd,
	type_garden_item_usd
}

public enum En_typeInterface
{
	inventory,
	hog,
	minigame
}

// The channel type of ManagerSound.PlaySound: 2 = effect.
public enum En_soundIndexWhatPlay
{
	/// <summary>
	/// The only member is 2, so default(En_soundIndexWhatPlay), which is 0, names no member.
	/// </summary>
	click_button = 2
}

// The atlas number of LoadResTexGuiClass.getAtlasHandle: 22 = main screen buttons.
public enum En_atlasMetaIndex
{
	my_buttons3 = 22
}

// A track number of Sound/bg (main menu plays 1 and 2).
public enum En_musicSettingsMainmenu
{
	menuSettings = 2
}
