/*
 * Puts a skip button in the top-left corner of an orthographic view, gives its sibling
 * buttonfont_chang_img_behav the skip_video sprites and a white bold caption from the interfaces
 * XML, sets up a hover scale on button_scale_behav, and keeps the button disabled for three
 * seconds. Awake looks up the video component first, so mOnMouseDown can stop playback later.
 */
using UnityEngine;
using System.Collections;

public class btn_skip_video_class : MonoBehaviour {
	/*---------------------------------------*/
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	/*----------------------------------------*/
	private VideoClass PVideoScr;
	private buttonfont_chang_img_behav PBtnImgChBehav;
	/*=======================================*/
	// Use this for initialization
	void Awake () 
	{
		// The scene must hold an object named VideoQuadScr with a VideoClass component, because
		// Find returns null otherwise and GetComponent then fails.
		GameObject ob = GameObject.Find("VideoQuadScr");
		PVideoScr = ob.GetComponent<VideoClass>();
	}
	void Start () 
	{
		PBtnImgChBehav = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		StructDefineGuiBtnWithFont bufStructDefineGuiBtnWithFont;
		bufStructDefineGuiBtnWithFont.numAtlas = 3;
		bufStructDefineGuiBtnWithFont.nameNorm = "skip_video";
		bufStructDefineGuiBtnWithFont.nameHover = "skip_video_h";
		bufStructDefineGuiBtnWithFont.namePressed = "skip_video_d";
		bufStructDefineGuiBtnWithFont.nameInActive = "skip_video_i";
		//---------
		float screenSizeHeight = 2f * Camera.main.orthographicSize / Screen.height;
		float screenSizeWidth = 2f * Camera.main.orthographicSize * Camera.main.aspect / Screen.width;
		//---------
		Vector3 pos;
		// Half the sprite width plus a 15-pixel margin, counted from the left view edge at
		// -orthographicSize*aspect, puts the button's left edge 15 pixels inside the screen. This
		// assumes the camera is centred on x = 0.
		pos.x = this.gameObject.GetComponent<SpriteRenderer>().bounds.size.x / 2f + 15f * screenSizeWidth - Camera.main.orthographicSize * Camera.main.aspect;
		// Same as the x step, but counted down from the top edge at +orthographicSize.
		pos.y = Camera.main.orthographicSize - (this.gameObject.GetComponent<SpriteRenderer>().bounds.size.y / 2f + 15f * screenSizeHeight);
		pos.z = this.gameObject.transform.position.z;
		this.gameObject.transform.position = pos;
		//------
		bufStructDefineGuiBtnWithFont.SpriteNorm = SpriteNorm;
		bufStructDefineGuiBtnWithFont.SpriteHover = SpriteHover;
		bufStructDefineGuiBtnWithFont.SpritePressed = SpritePressed;
		bufStructDefineGuiBtnWithFont.SpriteInActive = SpriteInActive;
		//-----
		PBtnImgChBehav = this.gameObject.GetComponent<buttonfont_chang_img_behav>(); //инициализация шрифтом
		//ставим параметры
		bufStructDefineGuiBtnWithFont.numAtlas = 3;
		bufStructDefineGuiBtnWithFont.nameNorm = "skip_video";
		bufStructDefineGuiBtnWithFont.nameHover = "skip_video_h";
		bufStructDefineGuiBtnWithFont.namePressed = "skip_video_d";
		bufStructDefineGuiBtnWithFont.nameInActive = "skip_video_i";
		bufStructDefineGuiBtnWithFont.characterSize = 0.1f;
		bufStructDefineGuiBtnWithFont.ColorHover = Color.white;
		bufStructDefineGuiBtnWithFont.ColorInActive = Color.white;
		bufStructDefineGuiBtnWithFont.ColorNormal = Color.white;
		bufStructDefineGuiBtnWithFont.ColorPressed = Color.white;
		
		bufStructDefineGuiBtnWithFont.fontSize = 24;
		bufStructDefineGuiBtnWithFont.fontStyle = FontStyle.Bold;
		bufStructDefineGuiBtnWithFont.bCopyTag = false;
		bufStructDefineGuiBtnWithFont.bMakeAsChild = true;
		bufStructDefineGuiBtnWithFont.fontTemplateType = En_typeFontTemplate.georgia_font;
		bufStructDefineGuiBtnWithFont.textRotation = Quaternion.Euler(0f, 0f, 0f);
		bufStructDefineGuiBtnWithFont.posOffset = new Vector3(0.1f, 0f, 0f);
		
		// The next two calls take no tag, so they work on whatever this read loaded. A missing tag
		// leaves the caption empty.
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_skip_video"); //ищем тэг по имени
		if (xml_processing.GetLastXmlOperState () == true)
		{
			bufStructDefineGuiBtnWithFont.Text = xml_processing.GetXmlAttrValue ("name");
		} else
		{
			bufStructDefineGuiBtnWithFont.Text = string.Empty; //задать атрибут как пустой
		}
		
		//--------------задает параметры для кнопки шрифтом
		PBtnImgChBehav.InitMyButton(bufStructDefineGuiBtnWithFont);
		//----------------------------------------
		button_scale_behav BufButtonScaleBehav;
		BufButtonScaleBehav = this.gameObject.GetComponent<button_scale_behav>();
		BufButtonScaleBehav.InitMyButton(0.1f, 1.07f); //задаем параметры увеличения
		//----------сделать кнопку неактивной
		PBtnImgChBehav.SetInActive(false);
		//---------
		StartCoroutine(EnableBtnSkipVideoCoroutine()); //разрешаем кнопку через сколько то секунд
	}
	//--------------------------------------------------//
	IEnumerator EnableBtnSkipVideoCoroutine()
	{
		yield return new WaitForSeconds(3f);
		PBtnImgChBehav.SetInActive(true); //делаем кнопку пропуска активной
	}
	//-------
	public void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown "+this.gameObject.name);
		// After playback stops, the button goes back to its start state.
		PVideoScr.CloseVideoPlaying();
		PBtnImgChBehav.SetInActive(false);
	}
}
