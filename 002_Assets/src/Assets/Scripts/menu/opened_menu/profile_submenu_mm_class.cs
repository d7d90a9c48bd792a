/*
 * Runs the main menu's profile submenu: a backdrop, New Profile and Delete buttons, and a
 * delete-confirmation message with OK and Cancel buttons. In Start, each component registers its
 * GameObject with the static MainMenuGlobClass and then deactivates itself, so other code reaches
 * these objects through that class. Pressing Delete disables every Tag_mm_btn button and asks
 * MainMenuGlobClass to open the message. The message backdrop and its two buttons then fade in
 * Update while their public bOpening or bClosing flags are set, and OK or Cancel closes it. New
 * Profile disables the buttons and the profile colliders, raises the first hidden profile and
 * opens the name-entry dialog; the OnCloseEnterNameDialog handlers later recompute the button
 * states.
 */
using UnityEngine;
using System.Xml.Serialization;
using UI2DSprite = UnityEngine.UI.Image;


/// <summary>
/// Backdrop of the delete-profile message; it fades itself and the message's two text meshes
/// together.
/// </summary>
public class bg_msg_delete_profile : MonoBehaviour {

	/// <summary>
	/// Set to start a fade-in; Update clears it once alpha reaches 1. If both this and bClosing are
	/// set, opening wins because it is tested first.
	/// </summary>
	public bool bOpening;
	public bool bClosing;
	/// <summary>
	/// True from the end of a fade-in until the end of the next fade-out, so it stays true while
	/// closing is still under way.
	/// </summary>
	public bool bOpened;

	SpriteRenderer spRend;
	/// <summary>
	/// Alpha change per frame, so a fade runs for a number of frames rather than a fixed time.
	/// </summary>
	const float step_alpha = 0.03f;

	// Use this for initialization
	void Start () {
		// Registration must come before SetActive(false), because after that Start no longer runs
		// for this object and MainMenuGlobClass would have no reference to reactivate it.
		MainMenuGlobClass.SetReference_bg_delete_profile(gameObject);
		gameObject.SetActive(false);
		// GetComponent still works on the now-inactive object, so Update can use spRend once the
		// message is reactivated.
		spRend = gameObject.GetComponent<SpriteRenderer>();
	}


	void Update() {
		if (bOpening) {
			Color SpriteRenderTemp = spRend.color;

			// Starting from alpha 0, 33 steps bring alpha close to 0.99; the next test sees 0.99 +
			// 0.03 >= 1 and snaps to exactly 1, so a full fade-in takes about 34 frames.
			if (SpriteRenderTemp.a + step_alpha >= 1.0f) {
				SpriteRenderTemp.a = 1.0f;
				spRend.color = SpriteRenderTemp;

				// The whole sprite colour, RGB included, is copied to both texts, so the texts
				// always take on the backdrop's tint as well as its alpha.
				MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = SpriteRenderTemp;
				MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = SpriteRenderTemp;

				bOpening = false;
				bOpened = true;
			}
			else {
				SpriteRenderTemp.a += step_alpha;
				spRend.color = SpriteRenderTemp;

				MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = SpriteRenderTemp;
				MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = SpriteRenderTemp;
			} //
		} //
		else if (bClosing) {
			Color SpriteRenderTemp = spRend.color;

			// Closing snaps to 0 once alpha is at or below one step, so alpha never becomes
			// negative.
			if (SpriteRenderTemp.a <= step_alpha) {
				SpriteRenderTemp.a = 0f;
				spRend.color = SpriteRenderTemp;

				MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = SpriteRenderTemp;
				MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = SpriteRenderTemp;

				bClosing = false;
				// bOpened is cleared only here, at the very end of the fade-out.
				bOpened = false;
			}
			else {
				SpriteRenderTemp.a -= step_alpha;
				spRend.color = SpriteRenderTemp;

				MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = SpriteRenderTemp;
				MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = SpriteRenderTemp;
			} //
		} //
	} //

	/// <summary>
	/// Because bOpened stays true during a fade-out, this also returns true while the message is
	/// closing.
	/// </summary>
	public bool IsDeleteProfileAckOpenOrOpening()
	{
		return bOpening || bOpened;
	}
} // end of class bg_msg_delete_profile






/// <summary>
/// Background of the profile submenu; after the opening animation it sets the New and Delete
/// buttons to match the number of stored players.
/// </summary>
public class BgProfileMenuClass : MonoBehaviour, I3dScaleInitParam {

	public Vector3 initial_position;
	private ManagerGlobaLFunc PMClobalFunc;


	// Use this for initialization
	void Start () {
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		MainMenuGlobClass.ListProfile.Add(gameObject);
		// Captured in Start before the object is hidden; SetInitialParameters treats it as the
		// base that offsets are added to.
		initial_position = transform.position;

		gameObject.SetActive(false);
	} //


	/// <summary>
	/// Places the object at the captured start position plus CorrectV3 and resets its scale, so
	/// repeated calls do not build up offsets.
	/// </summary>
	public void SetInitialParameters (Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	} //

	// срабатывает по окончанию открытия меню
	public void OnEndOpenRenderMenu()
	{
		if (MainMenuGlobClass.F_need_create_new_player) {
			// SendMessage on a component reaches every script on that GameObject, so any
			// mOnMouseDown there runs as if the button had been pressed. When this branch is
			// taken, the button states below are not updated.
			buttonfont_chang_img_behav new_profile_btn = MainMenuGlobClass.PObjBtnNewProfile.
					GetComponent<buttonfont_chang_img_behav>();
			// эмулируем нажатие на кнопку New Profile
			new_profile_btn.SendMessage("mOnMouseDown");
		} //
		else {
			// установить состояние кнопок
			if (PMClobalFunc.GetPlayersCount() != 0) {
				// Delete is enabled only when at least one player exists; the fade-in handlers
				// show that SetInActive(true) is the enabling call.
				MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive(true);
			} //
			else {
				MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive(false);
			} //
			// New Profile is disabled only when the player count equals DEF_count_player_profile
			// exactly.
			if (PMClobalFunc.GetPlayersCount() == MainMenuGlobClass.DEF_count_player_profile) {
				MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive(false);
			} //
			else {
				MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive(true);
			} //
		} //
	} //

} // end of class BgProfileMenuClass



/// <summary>
/// Cancel button of the delete-profile message; it fades with the message and restores the menu
/// buttons when pressed.
/// </summary>
public class btn_cancel_delete_profile : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	private GameObject TextObj = null;
	private TextMesh TMeshTextObj;
	private buttonfont_chang_img_behav PBtnImgChBehav;

	/// <summary>
	/// Driven from outside this class; Update clears each flag when its fade completes.
	/// </summary>
	[HideInInspector]
	public bool bOpening;
	[HideInInspector]
	public bool bClosing;

	private SpriteRenderer spRend;
	private const float step_alpha = 0.03f;


	// Use this for initialization
	void Start () {
		PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();

		// The struct local is never default-initialised, so C# requires every field to be assigned
		// before it is passed on; a new field added to the struct must also be set here.
		StructDefineGuiBtnWithFont bad_init;

		bad_init.SpriteNorm = SpriteNorm;
		bad_init.SpriteHover = SpriteHover;
		bad_init.SpritePressed = SpritePressed;
		bad_init.SpriteInActive = SpriteInActive;
		bad_init.numAtlas = 23;
		bad_init.nameNorm = "btn_msg";
		bad_init.nameHover = "btn_msg_h";
		bad_init.namePressed = "btn_msg_d";
		bad_init.nameInActive = "btn_msg_i";
		bad_init.characterSize = 0.1f;
		bad_init.ColorHover = Color.white;
		bad_init.ColorInActive = Color.white;
		bad_init.ColorNormal = Color.white;
		bad_init.ColorPressed = Color.white;
		bad_init.fontSize = 26;
		bad_init.fontStyle = FontStyle.Bold;
		bad_init.bCopyTag = false;
		bad_init.bMakeAsChild = true;
		bad_init.fontTemplateType = En_typeFontTemplate.arial_font;
		bad_init.textRotation = Quaternion.identity;
		bad_init.posOffset = Vector3.zero;
		// The button caption comes from the "name" attribute of this tag; if the read fails, the
		// caption is left empty and no exception is thrown.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, 
				"btn_cancel_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState ()) {
			bad_init.Text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			bad_init.Text = string.Empty;
		}
		// установка основных референсов
		MainMenuGlobClass.SetReference_btnCancelDeleteProfile(gameObject);
		//설치 버튼
		PBtnImgChBehav.InitMyButton(bad_init);
		button_scale_behav mask_btn_comp = gameObject.GetComponent<button_scale_behav>();
		mask_btn_comp.InitMyButton(0.1f, 1.07f);

		// Update reads TMeshTextObj on every fade frame, so it depends on InitMyButton having
		// created a title object.
		TextObj = PBtnImgChBehav.GetTitleTextObj ();
		if (TextObj != null) {
			TMeshTextObj = TextObj.GetComponent<TextMesh>();
			// установка основных референсов
			MainMenuGlobClass.SetReference_TitlebtnCancelDeleteProfile(TextObj);
			// The title starts hidden together with the button; whatever reactivates the message
			// reaches it through the reference registered just above.
			TextObj.SetActive(false);
		} //

		spRend = gameObject.GetComponent<SpriteRenderer>();
		// spRend is fetched before deactivation so that it is ready when the message is reopened.
		gameObject.SetActive(false);
	} //

	void mOnMouseEnter()
	{
		Debug.Log("in mOnMouseEnter " + gameObject.name);
	} //

	void mOnMouseExit()
	{
		Debug.Log ("in mOnMouseExit " + gameObject.name);
	} //

	void mOnMouseDown()
	{
		Debug.Log ("in mOnMouseDown " + gameObject.name);

		// включить кнопки
		buttonfont_chang_img_behav PLocImgChBehav;
		button_chang_img_behav PLocImgChBehavSimple;
		// Re-enables every Tag_mm_btn object that has either button component; tagged objects that
		// have neither are skipped.
		GameObject[] AllButtonsGOList = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		foreach (var IndSelGOTemp in AllButtonsGOList) {
			PLocImgChBehav = IndSelGOTemp.GetComponent<buttonfont_chang_img_behav>();
			if (PLocImgChBehav != null) {
				// включить кнопку
				PLocImgChBehav.SetInActive(true);
			} //
			else {
				PLocImgChBehavSimple = IndSelGOTemp.GetComponent<button_chang_img_behav>();
				if (PLocImgChBehavSimple != null) {
					// включить кнопку
					PLocImgChBehavSimple.SetInActive(true);
				} //
			} //
		} //

		// The menu buttons are re-enabled before the message is asked to close.
		MainMenuGlobClass.CloseMsgDeleteProfile();
	} //

	void Update() {
		// чтобы окно становилось более прозрачным
		if (bOpening) {
			Color SpriteRenderTemp = spRend.color;
			Color TextMeshTemp = TMeshTextObj.color;

			// The button is enabled only once it is fully opaque, so it cannot be pressed halfway
			// through the fade.
			if (SpriteRenderTemp.a + step_alpha >= 1.0f) {
				SpriteRenderTemp.a = 1.0f;
				spRend.color = SpriteRenderTemp;

				TextMeshTemp.a = 1.0f;
				TMeshTextObj.color = TextMeshTemp;

				// включить кнопку
				PBtnImgChBehav.SetInActive(true);

				bOpening = false;
			}
			else {
				// The text alpha steps from its own current value, so it follows the sprite only
				// when both start equal; the end branches snap both to the same limit.
				TextMeshTemp.a += step_alpha;
				TMeshTextObj.color = TextMeshTemp;

				SpriteRenderTemp.a += step_alpha;
				spRend.color = SpriteRenderTemp;
			} //
		} //
		else if (bClosing) {
			Color SpriteRenderTemp = spRend.color;
			Color TextMeshTemp = TMeshTextObj.color;

			if (SpriteRenderTemp.a <= step_alpha) {
				SpriteRenderTemp.a = 0f;
				spRend.color = SpriteRenderTemp;

				TextMeshTemp.a = 0f;
				TMeshTextObj.color = TextMeshTemp;

				bClosing = false;
			}
			else {
				TextMeshTemp.a -= step_alpha;
				TMeshTextObj.color = TextMeshTemp;

				SpriteRenderTemp.a -= step_alpha;
				spRend.color = SpriteRenderTemp;
			} //
		} //
		// чтобы окно становилось более прозрачным - END

	} //
} // end of class btn_cancel_delete_profile




/// <summary>
/// Delete button of the profile submenu; pressing it disables the menu and opens the confirmation
/// message.
/// </summary>
public class btn_delete_mm_profile : MonoBehaviour, I3dScaleInitParam {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	private Vector3 initial_position;

	private buttonfont_chang_img_behav PBtnImgChBehav;

	private GameObject TextObj = null;

	// Use this for initialization
	void Start () {
		PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();

		StructDefineGuiBtnWithFont bad_init;

		bad_init.SpriteNorm = SpriteNorm;
		bad_init.SpriteHover = SpriteHover;
		bad_init.SpritePressed = SpritePressed;
		bad_init.SpriteInActive = SpriteInActive;
		bad_init.numAtlas = 23;
		bad_init.nameNorm = "btn_msg";
		bad_init.nameHover = "btn_msg_h";
		bad_init.namePressed = "btn_msg_d";
		bad_init.nameInActive = "btn_msg_i";
		bad_init.characterSize = 0.1f;
		bad_init.ColorHover = Color.white;
		bad_init.ColorInActive = Color.white;
		bad_init.ColorNormal = Color.white;
		bad_init.ColorPressed = Color.white;
		bad_init.fontSize = 26;
		bad_init.fontStyle = FontStyle.Bold;
		bad_init.bCopyTag = false;
		bad_init.bMakeAsChild = true;
		bad_init.fontTemplateType = En_typeFontTemplate.arial_font;
		bad_init.textRotation = Quaternion.identity;
		bad_init.posOffset = Vector3.zero;
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, 
										"btn_delete_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState ()) {
			bad_init.Text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			bad_init.Text = string.Empty;
		}
		// установка основных референсов
		MainMenuGlobClass.SetReference_BtnDeleteMmProfile(gameObject);
		// 'Delete' button
		PBtnImgChBehav.InitMyButton(bad_init);
		button_scale_behav mask_btn_comp = gameObject.GetComponent<button_scale_behav>();
		mask_btn_comp.InitMyButton(0.1f, 1.1f);
		// Recorded after InitMyButton, so any transform change that InitMyButton makes is part of
		// the base position.
		initial_position = transform.position;

		TextObj = PBtnImgChBehav.GetTitleTextObj ();
		if (TextObj != null) {
			// The title text is added to ListProfile before the button itself, which fixes their
			// order in that list.
			MainMenuGlobClass.ListProfile.Add(TextObj);
			TextObj.AddComponent<text_on_btns_profiles_mm_class>();
			TextObj.SetActive(false);
		} //

		// установка параметров для локализации
		xml_processing.SetParamForLocalization (TextObj, En_typeXml.interfaces,
									"btn_delete_profile_submenu_mm", "name");

		// The button is registered only now, after its title and localization are set up, and is
		// then hidden.
		MainMenuGlobClass.ListProfile.Add(gameObject);
		gameObject.SetActive(false);
	} //

	//////////////////////////////////////////////
	///  set the initial parameters
	//////////////////////////////////////////////
	public void SetInitialParameters (Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	} //

	void mOnMouseDown()
	{
		Debug.Log ("in mOnMouseDown " + gameObject.name);

		// выключить кнопки
		buttonfont_chang_img_behav PLocImgChBehav;
		// Tagged objects without the font component are assumed to carry button_chang_img_behav;
		// this branch has no null check.
		GameObject[] AllButtonsGOList = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		foreach (var IndSelGOTemp in AllButtonsGOList) {
			PLocImgChBehav = IndSelGOTemp.GetComponent<buttonfont_chang_img_behav>();
			if (PLocImgChBehav != null) {
				// выключить кнопку
				PLocImgChBehav.SetInActive(false);
			} //
			else {
				// выключить кнопку
				IndSelGOTemp.GetComponent<button_chang_img_behav>().SetInActive(false);
			} //
		} //

		// The message is opened only after the whole menu has been disabled, so only its OK and
		// Cancel buttons respond.
		MainMenuGlobClass.OpenMsgDeleteProfile();
	} //

	//////////////////////////////////////////////
	///  Обработчк Начало открытия окна ввода имени
	//////////////////////////////////////////////
	public void OnOpeningEnterNameDialog () {
		// Disabled while the name-entry dialog is open.
		PBtnImgChBehav.SetInActive(false);
	} //

	public void OnCloseEnterNameDialog () {
		// Delete becomes enabled if any profile object is active at all, whether or not it has
		// been entered.
		bool HaveProfiles = false;

		foreach (var IndListPlayersProfileTemp in MainMenuGlobClass.ListPlayersProfile) {
			if (IndListPlayersProfileTemp.activeSelf) {
				HaveProfiles = true;
				break;
			}
		} // 

		if (HaveProfiles) { // если есть профили
			PBtnImgChBehav.SetInActive(true);
		} //
		else {
			PBtnImgChBehav.SetInActive(false);
		} //
	} //


	/// <summary>
	/// French text gets font size 21 and every other value gets 23. A null argument casts to a null
	/// string and takes the default branch; a non-string argument makes the cast throw.
	/// </summary>
	private void UpdateOnLangChanging(object newLang)
	{
		switch ((string)newLang) {
			case "French":
				this.GetComponent<buttonfont_chang_img_behav> ().SetTextParam (
										0.1f, 21,Vector3.zero);
				break;
			default:
				this.GetComponent<buttonfont_chang_img_behav>().SetTextParam(
					0.1f, 23,Vector3.zero);
				break;
		} //
	} // 

} // end of class btn_delete_mm_profile


/// <summary>
/// New Profile button; it opens the name-entry dialog on a freshly raised profile slot and
/// re-evaluates itself when the dialog closes.
/// </summary>
public class btn_new_mm_profile : MonoBehaviour, I3dScaleInitParam {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	private Vector3 initial_position;

	private gui_enter_player_name EnterDlgScript_comp;
	private buttonfont_chang_img_behav PBtnImgChBehav;
	private btn_delete_mm_profile PBtnDeleteProfile;

	private GameObject TextObj = null;

	void Awake () {
		// Looked up in Awake because GameObject.Find returns only active objects, and the delete
		// button deactivates itself in its own Start, which runs after every Awake.
		PBtnDeleteProfile = GameObject.Find("btn_delete_mm_profile").
				GetComponent<btn_delete_mm_profile>();
	} //

	// Use this for initialization
	void Start () {
		PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();

		StructDefineGuiBtnWithFont bad_init;

		bad_init.SpriteNorm = SpriteNorm;
		bad_init.SpriteHover = SpriteHover;
		bad_init.SpritePressed = SpritePressed;
		bad_init.SpriteInActive = SpriteInActive;
		bad_init.numAtlas = 23;
		bad_init.nameNorm = "btn_msg";
		bad_init.nameHover = "btn_msg_h";
		bad_init.namePressed = "btn_msg_d";
		bad_init.nameInActive = "btn_msg_i";
		bad_init.characterSize = 0.1f;
		bad_init.ColorHover = Color.white;
		bad_init.ColorInActive = Color.white;
		bad_init.ColorNormal = Color.white;
		bad_init.ColorPressed = Color.white;
		bad_init.fontSize = 26;
		bad_init.fontStyle = FontStyle.Bold;
		bad_init.bCopyTag = false;
		bad_init.bMakeAsChild = true;
		bad_init.fontTemplateType = En_typeFontTemplate.arial_font;
		bad_init.textRotation = Quaternion.identity;
		bad_init.posOffset = Vector3.zero;
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, 
										"btn_new_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState ()) {
			bad_init.Text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			bad_init.Text = string.Empty;
		}
		// установка основных референсов
		MainMenuGlobClass.SetReference_BtnNewMmProfile(gameObject);
		// кнопка 'New Profile'
		PBtnImgChBehav.InitMyButton(bad_init);
		button_scale_behav mask_btn_comp = gameObject.GetComponent<button_scale_behav>();
		mask_btn_comp.InitMyButton(0.1f, 1.1f);
		initial_position = transform.position;

		// GameObject.Find needs EmptyPlayerNameEnter to be active at this point, or GetComponent
		// is called on null.
		EnterDlgScript_comp = GameObject.Find("EmptyPlayerNameEnter").
				GetComponent<gui_enter_player_name>();

		TextObj = PBtnImgChBehav.GetTitleTextObj ();
		if (TextObj != null) {
			MainMenuGlobClass.ListProfile.Add(TextObj);
			TextObj.AddComponent<text_on_btns_profiles_mm_class>();
			TextObj.SetActive(false);
		} //

		// Hidden after registering, as with the other submenu objects.
		MainMenuGlobClass.ListProfile.Add(gameObject);
		gameObject.SetActive(false);
	} //

	//////////////////////////////////////////////
	///  set the initial parameters
	//////////////////////////////////////////////
	public void SetInitialParameters (Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	} //

	void mOnMouseDown()
	{
		Debug.Log ("in mOnMouseDown " + gameObject.name);

		// выключить все остальные кнопки
		buttonfont_chang_img_behav PLocImgChBehav;
		// Same disabling pass as the Delete button, followed by disabling this button and
		// notifying Delete directly.
		GameObject[] AllButtonsGOList = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		foreach (var IndSelGOTemp in AllButtonsGOList) {
			PLocImgChBehav = IndSelGOTemp.GetComponent<buttonfont_chang_img_behav>();
			if (PLocImgChBehav != null) {
				// выключить кнопку
				PLocImgChBehav.SetInActive(false);
			} //
			else {
				// выключить кнопку
				IndSelGOTemp.GetComponent<button_chang_img_behav>().SetInActive(false);
			} //
		} //

		// выключить себя
		PBtnImgChBehav.SetInActive(false);
		// 'сообщить' кнопке delete, что вызывается window new profile
		PBtnDeleteProfile.OnOpeningEnterNameDialog();

		// запретить BoxCollider2D для всех профилей
		foreach (var IndPlayerProfileObjTemp in MainMenuGlobClass.ListPlayersProfile) {
			// Turning off every profile's collider stops clicks on profiles while the name is
			// being entered; OnCloseEnterNameDialog turns them back on.
			IndPlayerProfileObjTemp.GetComponent<BoxCollider2D>().enabled = false;
		} //

		// найти первый не активный и сделать его активным и поднять на 1 уровень
		foreach (var IndPlayerProfileObjTemp in MainMenuGlobClass.ListPlayersProfile) {
			// A profile whose renderer is disabled counts as a free slot; only the first one is
			// moved to BufYPosProfile[0].
			player_mm_profileClass CompIndPlayerProfileObjTemp = IndPlayerProfileObjTemp.GetComponent<player_mm_profileClass>();
			if (CompIndPlayerProfileObjTemp.compRender.enabled == false) {
				// на 1 уровень
				Vector3 temp_vect = IndPlayerProfileObjTemp.transform.position;
				// Both the profile and its name text are moved, and their initial_position fields
				// are overwritten, so their later movement starts from the new height.
				temp_vect.y = MainMenuGlobClass.BufYPosProfile[0];
				IndPlayerProfileObjTemp.transform.position = temp_vect;
				// и target_position от него - initial_position
				CompIndPlayerProfileObjTemp.initial_position = temp_vect;
				// с именем тоже
				temp_vect = CompIndPlayerProfileObjTemp.ObjPlayerText.transform.position;
				temp_vect.y = MainMenuGlobClass.BufYPosProfile[0];
				CompIndPlayerProfileObjTemp.ObjPlayerText.transform.position = temp_vect;
				// и target_position от него - initial_position
				CompIndPlayerProfileObjTemp.compScriptText.initial_position = temp_vect;

				// вкл State «зашел»
				CompIndPlayerProfileObjTemp.SetEnteredPlayerState();
				// выполнить определенные действия: поднять
				CompIndPlayerProfileObjTemp.SetChangeStateAndPosition(1, false, true);
				// Only one slot is prepared. If none is free, nothing moves, but the dialog still
				// opens.
				break;
			}
		} // 

		// помечаем, что открыли window
		MainMenuGlobClass.Pui_enter_player_name.OpenEnterNameDialog();
	} //

	/// <summary>
	/// Counts profiles that are active and not in the entered state. For example, with a limit of
	/// 3, three active profiles with none entered give 3 and New stays disabled; if one is still
	/// entered, the count is 2 and New is enabled.
	/// </summary>
	public void OnCloseEnterNameDialog () {
		// сколько профилей
		int num_profiles = 0;
		player_mm_profileClass CompIndPlayerProfileObjTemp;

		// ищем активные не зашедшие профили
		foreach (var IndPlayerProfileObjTemp in MainMenuGlobClass.ListPlayersProfile) {
			CompIndPlayerProfileObjTemp = IndPlayerProfileObjTemp.GetComponent<player_mm_profileClass>();
			if (IndPlayerProfileObjTemp.activeSelf && !CompIndPlayerProfileObjTemp.GetEnteredPlayerState()) {
				++num_profiles;
			} //
		} // 

		// если все профили заняты, новый создать нельзя
		if (num_profiles == MainMenuGlobClass.DEF_count_player_profile) {
			PBtnImgChBehav.SetInActive(false);
		} //
		else {
			PBtnImgChBehav.SetInActive(true);
		} //

		// разрешим BoxCollider2D для всех профилей
		foreach (var IndPlayerProfileObjTemp in MainMenuGlobClass.ListPlayersProfile) {
			// Restores the colliders that mOnMouseDown disabled, regardless of how the dialog
			// ended.
			IndPlayerProfileObjTemp.GetComponent<BoxCollider2D>().enabled = true;
		} //
	} //

} // end of class btn_new_mm_profile



/// <summary>
/// OK button of the delete-profile message; it closes the message and starts deleting the selected
/// profile.
/// </summary>
public class btn_ok_delete_profile : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;


	private GameObject TextObj = null;
	private TextMesh TMeshTextObj;
	private buttonfont_chang_img_behav PBtnImgChBehav;

	[HideInInspector]
	public bool bOpening;
	[HideInInspector]
	public bool bClosing;

	private SpriteRenderer spRend;
	private const float step_alpha = 0.03f;


	// Use this for initialization
	void Start () {
		PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();

		StructDefineGuiBtnWithFont bad_init;

		bad_init.SpriteNorm = SpriteNorm;
		bad_init.SpriteHover = SpriteHover;
		bad_init.SpritePressed = SpritePressed;
		bad_init.SpriteInActive = SpriteInActive;
		bad_init.numAtlas = 23;
		bad_init.nameNorm = "btn_msg";
		bad_init.nameHover = "btn_msg_h";
		bad_init.namePressed = "btn_msg_d";
		bad_init.nameInActive = "btn_msg_i";
		bad_init.characterSize = 0.1f;
		bad_init.ColorHover = Color.white;
		bad_init.ColorInActive = Color.white;
		bad_init.ColorNormal = Color.white;
		bad_init.ColorPressed = Color.white;
		bad_init.fontSize = 26;
		bad_init.fontStyle = FontStyle.Bold;
		bad_init.bCopyTag = false;
		bad_init.bMakeAsChild = true;
		bad_init.fontTemplateType = En_typeFontTemplate.arial_font;
		bad_init.textRotation = Quaternion.identity;
		bad_init.posOffset = Vector3.zero;
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, 
				"btn_ok_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState ()) {
			bad_init.Text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			bad_init.Text = string.Empty;
		}
		// установка основных референсов
		MainMenuGlobClass.SetReference_btnOkDeleteProfile(gameObject);
		// кнопка 'OK'
		PBtnImgChBehav.InitMyButton(bad_init);
		button_scale_behav mask_btn_comp = gameObject.GetComponent<button_scale_behav>();
		mask_btn_comp.InitMyButton(0.1f, 1.07f);

		TextObj = PBtnImgChBehav.GetTitleTextObj ();
		if (TextObj != null) {
			TMeshTextObj = TextObj.GetComponent<TextMesh>();
			// установка основных референсов
			MainMenuGlobClass.SetReference_TitlebtnOkDeleteProfile(TextObj);
			TextObj.SetActive(false);
		} //

		// установка параметров для локализации
		xml_processing.SetParamForLocalization (TextObj, En_typeXml.interfaces,
									"btn_ok_profile_submenu_mm", "name");

		spRend = gameObject.GetComponent<SpriteRenderer>();
		gameObject.SetActive(false);
	} //

	void mOnMouseEnter()
	{
		Debug.Log("in mOnMouseEnter " + gameObject.name);
	} //

	void mOnMouseExit()
	{
		Debug.Log ("in mOnMouseExit " + gameObject.name);
	} //

	void mOnMouseDown()
	{
		Debug.Log ("in mOnMouseDown " + gameObject.name);

		// The close is requested first, and the matching profile is then found within the same
		// call.
		MainMenuGlobClass.CloseMsgDeleteProfile();

		// найти выбранный активный профиль и удалить его
		foreach (var IndPlayerProfileObjTemp in MainMenuGlobClass.ListPlayersProfile) {
			// Only active profiles are checked, and the loop stops at the first selected one, so
			// at most one profile receives state 2.
			if (IndPlayerProfileObjTemp.activeSelf) {
				player_mm_profileClass CompIndPlayerProfileObjTemp = IndPlayerProfileObjTemp.
					GetComponent<player_mm_profileClass>();
				if (CompIndPlayerProfileObjTemp.GetSelectedPlayerState()) {
					// нашли — вызвать
					CompIndPlayerProfileObjTemp.SetChangeStateAndPosition(2, false, true);
					break;
				} //
			} //
		} // 
	} //

	/// <summary>
	/// Same fade as the Cancel button: the button is enabled at full opacity, and both limits snap
	/// sprite and text alpha together.
	/// </summary>
	void Update() {
		// чтобы окно становилось более прозрачным
		if (bOpening) {
			Color SpriteRenderTemp = spRend.color;
			Color TextMeshTemp = TMeshTextObj.color;

			if (SpriteRenderTemp.a + step_alpha >= 1.0f) {
				SpriteRenderTemp.a = 1.0f;
				spRend.color = SpriteRenderTemp;

				TextMeshTemp.a = 1.0f;
				TMeshTextObj.color = TextMeshTemp;

				// включить кнопку
				PBtnImgChBehav.SetInActive(true);

				bOpening = false;
			}
			else {
				TextMeshTemp.a += step_alpha;
				TMeshTextObj.color = TextMeshTemp;

				SpriteRenderTemp.a += step_alpha;
				spRend.color = SpriteRenderTemp;
			} //
		} //
		else if (bClosing) {
			Color SpriteRenderTemp = spRend.color;
			Color TextMeshTemp = TMeshTextObj.color;

			if (SpriteRenderTemp.a <= step_alpha) {
				SpriteRenderTemp.a = 0f;
				spRend.color = SpriteRenderTemp;

				TextMeshTemp.a = 0f;
				TMeshTextObj.color = TextMeshTemp;

				bClosing = false;
			}
			else {
				TextMeshTemp.a -= step_alpha;
				TMeshTextObj.color = TextMeshTemp;

				SpriteRenderTemp.a -= step_alpha;
				spRend.color = SpriteRenderTemp;
			} //
		} //
		// чтобы окно становилось более прозрачным - END

	} //
} // end of class btn_ok_delete_profile
