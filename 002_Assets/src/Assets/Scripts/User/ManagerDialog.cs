/*
 * Drives the game's on-screen messages from one static class: dialog panels with a portrait and
 * word-wrapped phrases read from XML, timed rejection banners, an animated title strip, an
 * end-of-minigame text effect, and thin forwards to the found-item, tutorial, message-box and
 * double-game panels. Scene objects come in through the SetReference methods. Those calls must
 * come before the matching show methods, which use the stored objects without null checks.
 * OpenDialog both opens a dialog and, when called again while one is open, walks the next_dlg
 * chain, alternating a glow step and a text-rebuild step; static flags carry that state between
 * calls. Each text panel is laid out by the same greedy loop: words go into a TextMesh clone until
 * its rendered width passes a limit, then a new line starts below.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;

public static class ManagerDialog
{
	private static GameObject PTemplateTextDialogObj=null;
	/// <summary>
	/// Wrapping width for dialog lines, copied from the template's rendered width in
	/// SetReferenceTextDialog. While it is 0 no width test passes, so each dialog line holds a
	/// single word.
	/// </summary>
	private static float maxLengthDlgTextString=0;
	/// <summary>
	/// Fixed wrapping width, in world units, for rejection lines; unlike the dialog limit it is not
	/// measured from the template.
	/// </summary>
	private static float maxLengthRejectTextString=10;

	/// <summary>
	/// Rebuilt on every successful OpenDialog. The portrait and all dialog text lines are parented
	/// to it, so destroying it removes them as well.
	/// </summary>
	public static GameObject PDialogFrameObj=null;
	public static GameObject PDialogPictPersonObj=null;
	public static GameObject PDialogGlowFrameObj=null;

	/// <summary>
	/// Tag of the phrase that the next OpenDialog call on an open dialog moves to. It is null when
	/// the current phrase has no next_dlg attribute, and that call then closes the dialog.
	/// </summary>
	public static string NextDlgTagToOpen=string.Empty;
	/// <summary>
	/// Flips on each advance of an open dialog: false means the next call only starts the glow,
	/// true means the next call loads and lays out the new phrase.
	/// </summary>
	private static bool bShowNextText=false;

	/// <summary>
	/// OpenDialog sets F_opening; CloseDialog acts only when F_opened is true and F_closing is
	/// false, then sets F_closing so a repeated close request is ignored.
	/// </summary>
	public static bool F_opening=false;
	public static bool F_opened=false;
	public static bool F_closing=false;
	public static bool F_opening_reject=false;

	private static Animator spAnimDialogFrame=null;

	private static Animator spAnimRejectBg=null;

	private static bg_reject_class Pbg_reject_class=null;
	/// <summary>
	/// In this file it serves only as the rejection banner's display time when OpenRejection
	/// receives a showingTime of 0 or less.
	/// </summary>
	public static float DEF_IdleTime_Change_DlgPhraze=15; //Время фразы до автоматического перехода на другую фразу или закрытия
	/// <summary>
	/// XML tag of the phrase now shown; it is passed to the phrase-changed handler and used as the
	/// sound name for voiced phrases.
	/// </summary>
	private static string cur_dialog_phraze=string.Empty;
	/// <summary>
	/// Remembers whether the dialog was opened with voice, so later phrases in the chain also play
	/// their sound.
	/// </summary>
	private static bool b_voice_exist_int=false;


	/// <summary>
	/// Text line objects of the current dialog phrase, one per wrapped line, top to bottom.
	/// </summary>
	public static List <GameObject> ListTextDlgStrings=new List<GameObject>();

	/// <summary>
	/// Null until the first OpenRejection creates it; after that it is emptied and refilled on each
	/// call.
	/// </summary>
	public static List <GameObject> ListTextRejectStrings=null;

	public static GameObject PRejectBgObj=null;

	public static GameObject PTextStringEffectObj=null;
	public static GameObject PFrameEffectTitleObj=null;
	public static GameObject PBegunokEffectObj=null;
	/// <summary>
	/// Width of the title frame sprite at scale 1; scales are computed as wanted size divided by
	/// this value.
	/// </summary>
	private static float initial_width_eff_title=0;

	/// <summary>
	/// Defaults used by the short ShowEndOfMinigameWithEffect overload: seconds per letter and wait
	/// time.
	/// </summary>
	public static readonly float def_timeShowNextLetter_exel=0.1f;
	public static readonly float def_wait_show_time_exel=3.2f;
	/// <summary>
	/// Overwritten at the start of every long ShowEndOfMinigameWithEffect call with that call's
	/// arguments.
	/// </summary>
	public static float timeShowNextLetter_exel=0;
	public static float wait_show_time_exel=0;
	public static bool b_show_blink_stars_exel=false;
	public static GameObject PText3dEndOfMgObj=null;
	public static Text3dEndOfMgClass PText3dEndOfMgClass=null;
	public static GameObject PFrameEndOfMgObj=null;
	/// <summary>
	/// Width of the end-of-minigame frame sprite at scale 1, used as the divisor when sizing the
	/// frame to the text.
	/// </summary>
	public static float initsizeX_FrameEndOfMg=0;
	public static GameObject PParticleMoveEndOfMgObj=null;
	public static GameObject PParticleFrameEndOfMgObj=null;

	/// <summary>
	/// Characters of the last title and end-of-minigame text, taken from the plain string without
	/// the bold and italic tags added for measuring.
	/// </summary>
	public static char[] BufTitleWithEffect;
	public static char[] BufEndOfMgWithEffect;
	/// <summary>
	/// Holds the messages tag only when the end-of-minigame text was looked up in XML and the read
	/// succeeded; otherwise it is empty.
	/// </summary>
	public static string tagNameShowEndOfMg=string.Empty;

	public static GameObject ObjBgMsgFound=null;
	/// <summary>
	/// The item last placed on the found-message panel by OpenMsgFound.
	/// </summary>
	public static GameObject InvObjOnMsgFound=null;

	public static GameObject ObjDoubleGameControl=null;
	private static GameObject ObjBgTutor=null;
	private static bg_tutorial_class Pbg_tutorial_class=null;

	private static MsgBox_bgnd_class PMsgBox_bgnd_class=null;

	private static GameObject ObjBgAskDouble=null;

	public static void SetReferenceObjDoubleGameControl(GameObject ObjDoubleCtrl)
	{
		ObjDoubleGameControl=ObjDoubleCtrl;
	}

	public static void SetReferenceObjBgAskDouble(GameObject ObjBgAskD)
	{
		ObjBgAskDouble=ObjBgAskD;
	}
	
	public static void SetReferenceMsgBox_bgnd_class(MsgBox_bgnd_class PMsgBox_class)
	{
		PMsgBox_bgnd_class=PMsgBox_class;
	}

	/// <summary>
	/// Stores the template that every dialog, rejection and title line is cloned from. Its current
	/// rendered width becomes the dialog wrapping limit, so the template's text at this moment
	/// decides how wide a dialog line may grow.
	/// </summary>
	public static void SetReferenceTextDialog (GameObject gObj)
	{
		PTemplateTextDialogObj=gObj;
		maxLengthDlgTextString=gObj.GetComponent<MeshRenderer>().bounds.size.x;
	}

	public static void SetReferenceBegunokEffect (GameObject gObj)
	{
		PBegunokEffectObj=gObj;
	}

	/// <summary>
	/// The frame's width at its current scale is kept, so ShowTitleWithEffect can turn wanted sizes
	/// into scale factors.
	/// </summary>
	public static void SetReferenceFrameEffectTitle (GameObject gObj)
	{
		PFrameEffectTitleObj=gObj;
		initial_width_eff_title=gObj.GetComponent<SpriteRenderer>().bounds.size.x;
	}

	/// <summary>
	/// Caches the text component together with the object; both are needed by the end-of-minigame
	/// methods.
	/// </summary>
	public static void SetReferenceText3dEndOfMg (GameObject gObj)
	{
		PText3dEndOfMgObj=gObj;
		PText3dEndOfMgClass=gObj.GetComponent<Text3dEndOfMgClass>();
	}

	/// <summary>
	/// The width measured here becomes the divisor when the frame is scaled to fit the text.
	/// </summary>
	public static void SetReferenceFrameEndOfMg (GameObject gObj)
	{
		PFrameEndOfMgObj=gObj;
		initsizeX_FrameEndOfMg=gObj.GetComponent<SpriteRenderer>().bounds.size.x;
	}
	
	public static void SetReferenceParticleMoveEndOfMg (GameObject gObj)
	{
		PParticleMoveEndOfMgObj=gObj;
	}
	
	public static void SetReferenceParticleFrameEndOfMg (GameObject gObj)
	{
		PParticleFrameEndOfMgObj=gObj;
	}

	public static void SetReferenceObjBgMsgFound (GameObject gObj)
	{
		ObjBgMsgFound=gObj;
	}

	/// <summary>
	/// Caches the tutorial component; OpenTutorial and both close methods depend on this call
	/// having been made.
	/// </summary>
	public static void SetReferenceObjBgTutor (GameObject gObj)
	{
		ObjBgTutor=gObj;
		Pbg_tutorial_class=ObjBgTutor.GetComponent<bg_tutorial_class>();
	}

	/// <summary>
	/// Opens a dialog without voice.
	/// </summary>
	public static void OpenDialog(string tagNameDlg){
		OpenDialog (tagNameDlg, false);
	}

	/// <summary>
	/// Takes one of two paths. When the interface mask allows a dialog, it builds a fresh frame for
	/// tagNameDlg. Otherwise, if a dialog is already open, the call advances the phrase chain or
	/// closes it. If neither holds, only the first assignment runs.
	/// </summary>
	public static void OpenDialog(string tagNameDlg, bool b_voice_exist)
	{
		// Filled here only when empty, so the advance path still sees the shown tag; the open path
		// overwrites it below in any case.
		if(string.IsNullOrEmpty(cur_dialog_phraze))
		{
			cur_dialog_phraze=tagNameDlg;
		}
        if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.dialog))
        {
            // The mask is set first, so any later call while this dialog is up takes the advance
            // path.
            ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.dialog);
			cur_dialog_phraze=tagNameDlg;
			b_voice_exist_int=b_voice_exist;
			if(b_voice_exist)
			{
				// Other sounds are lowered to 0.3 only when PlaySound does not return 255.
				if(ManagerSound.PlaySound(cur_dialog_phraze, 3)!=255)
				{
					ManagerSound.MuteBgAndAllSoundsExceptDlg(true, 0.3f);
				}
			}

			// The old frame is destroyed together with its portrait and lines, so only one dialog
			// frame exists at a time.
			if(PDialogFrameObj!=null)
			{
				GameObject.Destroy(PDialogFrameObj);
			}
			string path= "Images/Interface/Dialog/dlg_fon";

			Sprite spRes= Resources.Load(path, typeof(Sprite)) as Sprite;
			PDialogFrameObj=new GameObject();
			PDialogFrameObj.name="bg_dialog_frame";
			PDialogFrameObj.layer=LayerMask.NameToLayer("Interface");
			PDialogFrameObj.transform.position=new Vector3(-0.17f, 0.09f, 50);
			SpriteRenderer spriteBg2D=PDialogFrameObj.AddComponent<SpriteRenderer>();
			spriteBg2D.sprite=spRes;
			PDialogFrameObj.AddComponent<dialog_frame_class>();
			spAnimDialogFrame=PDialogFrameObj.AddComponent<Animator>();
			var animator = Resources.Load("Animations/Persist/Dialog/dlg_fon", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			spAnimDialogFrame.runtimeAnimatorController=animator;

			// With an empty tag the frame is still built, but no open trigger, F_opening or mouse
			// lock is set, while the dialog mask stays set.
			if(!string.IsNullOrEmpty(tagNameDlg))
			{

				xml_processing.ReadTagFromXmlFile(En_typeXml.dialog, tagNameDlg);
				// If the read fails, no portrait or text is built and NextDlgTagToOpen keeps its
				// old value, but the open trigger below still fires.
				if(xml_processing.GetLastXmlOperState())
				{
					XmlAttributeCollection ListAttributes=xml_processing.GetXmlTagAttributes();

					XmlNode nodeAttrib=ListAttributes.GetNamedItem("person");
					if(nodeAttrib!=null)
					{
						string picture_path;
						picture_path=UserDefinedClass.GetPersonPathImageForDialog(nodeAttrib.Value);
						if(!string.IsNullOrEmpty(picture_path))
                        {
                            // The old portrait is destroyed only when the person has a non-empty
                            // image path.
                            if(PDialogPictPersonObj!=null)
                            {
                                GameObject.Destroy(PDialogPictPersonObj);
                            }
                            spRes= Resources.Load(picture_path, typeof(Sprite)) as Sprite;
							if(spRes!=null)
							{
								GameObject gObj=new GameObject();
								gObj.name="pict_image_person_dlg";
								gObj.layer=LayerMask.NameToLayer("Interface");
								// Base anchor for the portrait. Sprites whose pixel height is not
								// 476 move by 1 unit per 200 pixels: a 526-pixel sprite sits 0.25
								// higher and a 426-pixel one 0.25 lower.
								Vector3 posImg=new Vector3(-3.71f, 0.7457934f, 47);
								Rect rct2D=spRes.rect;
								if(rct2D.height!=476)
								{
									float val_y_offset=(rct2D.height-476)/200; //(50pix->0.25)
									posImg.y+=val_y_offset;
								}
								spriteBg2D=gObj.AddComponent<SpriteRenderer>();
								spriteBg2D.sprite=spRes;

								Vector3 vctBounds=spriteBg2D.bounds.size;
								// Portraits wider than 2.33 units move right by a quarter of the
								// excess; a 3.33-unit sprite shifts 0.25 to the right.
								if(vctBounds.x>2.33f)
								{	
									//выравниваем так, чтобы зона выходящая за левую границу заглушки была в два раза шире зоны
									//выходящей за правую границу заглушки (2.33/2=1.165 ведь 2.33 - конст по горизонтали)
									posImg.x+=(vctBounds.x-2.33f)/4;
								}
								gObj.transform.position=posImg;
								PDialogPictPersonObj=gObj;
								// The parent is assigned after positioning; Unity keeps the world
								// position when transform.parent is set.
								gObj.transform.parent=PDialogFrameObj.transform;
							}
                        }
					}


					nodeAttrib=ListAttributes.GetNamedItem("next_dlg");
					if(nodeAttrib!=null)
					{
						NextDlgTagToOpen=nodeAttrib.Value;
					}
					else
					{
						NextDlgTagToOpen=null;
					}

					if(ListTextDlgStrings==null)
					{
						ListTextDlgStrings=new List<GameObject>();
					}
					else
					{
						//очищаем список строк текста
						while(ListTextDlgStrings.Count!=0)
						{
							// Lines are removed from the front and destroyed, leaving the list
							// empty before the new phrase is laid out.
							GameObject gObjText=ListTextDlgStrings[0];
							ListTextDlgStrings.RemoveAt(0);
							GameObject.Destroy(gObjText);
						}
					}

					nodeAttrib=ListAttributes.GetNamedItem("phraze");
					if(nodeAttrib!=null)
					{

						string strPhraze=nodeAttrib.Value;

						//Выводим фразу с учетом размера сообщения dlg_text
						string[] arrStr=strPhraze.Split(' ');

						int iStrNumber=0;
						int indNextWord=0;
						int j=0;

						// Words are split on single spaces; an empty phrase still yields one line
						// with empty text.
						while(j<arrStr.Length)
						{
							string strTest=string.Empty;
							string strTestKeepSpace=string.Empty;

							// Numbers are divided by 255 and fill the Color's first, second and
							// third components in order; missing ones stay 1. "0 128" gives
							// Color(0, 0.502, 1, 1). A value that is not a number makes
							// float.Parse throw.
							nodeAttrib=ListAttributes.GetNamedItem("textcolor");
							if(nodeAttrib!=null)
							{
								string[] arrStrColor=nodeAttrib.Value.Split(' ');
								float fcritColVal=255;
								float vB=1, vG=1, vR=1, vAlpha=1;
								switch(arrStrColor.Length)
								{
									case 1:
										vB=float.Parse(arrStrColor[0])/fcritColVal;
									break;

									case 2:
										vB=float.Parse(arrStrColor[0])/fcritColVal;
										vG=float.Parse(arrStrColor[1])/fcritColVal;
									break;
									
									default:
										vB=float.Parse(arrStrColor[0])/fcritColVal;
										vG=float.Parse(arrStrColor[1])/fcritColVal;
										vR=float.Parse(arrStrColor[2])/fcritColVal;
									break;
								}
								// The colour is set on the template before cloning so the clone
								// inherits it; the template keeps that colour until the next
								// assignment.
								PTemplateTextDialogObj.GetComponent<TextMesh>().color=new Color(vB, vG, vR, vAlpha);
							}
							else
							{
								PTemplateTextDialogObj.GetComponent<TextMesh>().color=Color.white;
							}

							GameObject gObjDlgText=GameObject.Instantiate(PTemplateTextDialogObj);
							gObjDlgText.name="dlg_text_string_"+iStrNumber.ToString();
							// The clone loses the template's own script and is switched on,
							// because the template itself stays inactive or hidden.
							GameObject.Destroy(gObjDlgText.GetComponent<dlg_text_template_class>());
							gObjDlgText.SetActive(true);
							TextMesh textMesh=gObjDlgText.GetComponent<TextMesh>();
							textMesh.text=string.Empty;
							MeshRenderer MrDlgText=gObjDlgText.GetComponent<MeshRenderer>();
							ListTextDlgStrings.Add(gObjDlgText);

							Vector3 pos=PTemplateTextDialogObj.transform.position;
							pos.y-=(float)0.35f*iStrNumber;
							gObjDlgText.transform.position=pos;

							gObjDlgText.transform.parent=PDialogFrameObj.transform;

							for(j=indNextWord; j<arrStr.Length; j++)
							{
								if(string.IsNullOrEmpty(strTest))
								{
									strTest=arrStr[j];
								}
								else
								{
									strTest=strTest+" "+arrStr[j];
								}
								textMesh.text=strTest;


								// The first word of a line is always accepted because
								// strTestKeepSpace is still empty. A word wider than the limit
								// gets its own line, and every outer pass places at least one
								// word.
								if(MrDlgText.bounds.size.x<maxLengthDlgTextString || string.IsNullOrEmpty(strTestKeepSpace))
								{
									//строка помещаеться
									indNextWord++;
									strTestKeepSpace=strTest;

								}
								else
								{
									//строка целиком не помещаеться
									//выводим без окончания уже использованного слова
									textMesh.text=strTestKeepSpace;
									// j stays on the rejected word, so the next outer pass starts
									// a new line with it.
									break;
								}
								}
							iStrNumber++;
						}
					}
				}
				// The open animation and F_opening run for every non-empty tag, whether or not the
				// XML read succeeded.
				spAnimDialogFrame.SetTrigger("F_start_open");
				F_opening=true;

				// Input is restricted to the dialog until the chain ends and the unlock in the
				// closing branch runs.
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_dialog, null);
			}
        }
        else
        {
            //если этот интерфейс уже открыт, переходим на следующую фразу диалога
            if(ManagerGlobaLFunc.IsInterfaceOpened(En_maskInterface.dialog))
            {
                // The handler hears of a phrase change only on the first of the two calls per
                // advance, and it receives the tag that was showing.
                if(!bShowNextText)
                {
                    ManagerGlobaLFunc.DialogPhrazeChangedHandler(cur_dialog_phraze);
                }
            // From here the current tag is the next one; a null or empty value selects the closing
            // branch below.
            cur_dialog_phraze=NextDlgTagToOpen;

            if(!string.IsNullOrEmpty(NextDlgTagToOpen))
            {
                string path;
                Sprite spRes;
                SpriteRenderer spriteBg2D;
                
                // The glow object is created once and reused. On creation the frame component's
                // pending invokes are cancelled; later calls cancel the glow component's pending
                // invokes instead.
                if(PDialogGlowFrameObj==null)
                {
                    path= "Images/Interface/Dialog/dlg_fon_glow";
            
                    spRes = Resources.Load(path, typeof(Sprite)) as Sprite;
                    PDialogGlowFrameObj=new GameObject();
                    PDialogGlowFrameObj.name="dialog_frame_glow";
                    PDialogGlowFrameObj.layer=LayerMask.NameToLayer("Interface");
                    PDialogGlowFrameObj.transform.position=new Vector3(-0.17f, 0.09f, 49);
                    spriteBg2D=PDialogGlowFrameObj.AddComponent<SpriteRenderer>();
                    spriteBg2D.sprite=spRes;
                    PDialogGlowFrameObj.AddComponent<dialog_glow_class>();
                    Animator spAnimDialogGlowFrame=PDialogGlowFrameObj.AddComponent<Animator>();
                    RuntimeAnimatorController animGlow = Resources.Load("Animations/Persist/Dialog/dlg_fon_glow", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
                    spAnimDialogGlowFrame.runtimeAnimatorController=animGlow;
                    PDialogFrameObj.GetComponent<dialog_frame_class>().CancelInvoke();
                }
                else
                {
                    PDialogGlowFrameObj.GetComponent<dialog_glow_class>().CancelInvoke();
                }

                // Only dialogs opened with voice play sound for later phrases, on the same channel
                // 3 as the first one.
                if(b_voice_exist_int)
                {
                    ManagerSound.PlaySound(cur_dialog_phraze, 3);
                }

                // First call of an advance: it only starts the glow and returns without touching
                // the text.
                if(!bShowNextText)
                {
                    bShowNextText=true;
                    PDialogGlowFrameObj.GetComponent<Animator>().SetTrigger("F_start_glow");
                    F_opening=true;
                }
                else
                {
                    // Second call: it reads the next tag and rebuilds portrait, next tag and lines
                    // exactly as the open path does.
                    bShowNextText=false;

                    xml_processing.ReadTagFromXmlFile(En_typeXml.dialog, NextDlgTagToOpen);
                    if(xml_processing.GetLastXmlOperState())
                    {
                        XmlAttributeCollection ListAttributes=xml_processing.GetXmlTagAttributes();
                        
                        XmlNode nodeAttrib=ListAttributes.GetNamedItem("person");
                        if(nodeAttrib!=null)
                        {
							string picture_path;
							picture_path=UserDefinedClass.GetPersonPathImageForDialog(nodeAttrib.Value);
							if(!string.IsNullOrEmpty(picture_path))
							{
								if(PDialogPictPersonObj!=null)
								{
									GameObject.Destroy(PDialogPictPersonObj);
								}
	                            spRes= Resources.Load(picture_path, typeof(Sprite)) as Sprite;
								if(spRes!=null)
								{
									GameObject gObj=new GameObject();
									gObj.name="pict_image_person_dlg";
									gObj.layer=LayerMask.NameToLayer("Interface");
									Vector3 posImg=new Vector3(-3.71f, 0.7457934f, 47);
									Rect rct2D=spRes.rect;
									if(rct2D.height!=476)
									{
										float val_y_offset=(rct2D.height-476)/200; //(50pix->0.25)
										posImg.y+=val_y_offset;
									}
									spriteBg2D=gObj.AddComponent<SpriteRenderer>();
									spriteBg2D.sprite=spRes;

									Vector3 vctBounds=spriteBg2D.bounds.size;
									if(vctBounds.x>2.33f)
									{	
										//выравниваем так, чтобы зона выходящая за левую границу заглушки была в два раза шире зоны
										//выходящей за правую границу заглушки (2.33/2=1.165 ведь 2.33 - конст по горизонтали)
										posImg.x+=(vctBounds.x-2.33f)/4;
									}
									gObj.transform.position=posImg;
									PDialogPictPersonObj=gObj;
									gObj.transform.parent=PDialogFrameObj.transform;

								}
							}

						}

                        nodeAttrib=ListAttributes.GetNamedItem("next_dlg");
                        if(nodeAttrib!=null)
                        {
                            NextDlgTagToOpen=nodeAttrib.Value;
                        }
                        else
                        {
                            NextDlgTagToOpen=null;
                        }

                        if(ListTextDlgStrings==null)
                        {
                            ListTextDlgStrings=new List<GameObject>();
                        }
                        else
                        {
                            //очищаем список строк текста
                            while(ListTextDlgStrings.Count!=0)
                            {
                                GameObject gObjText=ListTextDlgStrings[0];
                                ListTextDlgStrings.RemoveAt(0);
                                // Each line is detached before Destroy because Destroy only takes
                                // effect at the end of the frame; this takes the line out of the
                                // frame's hierarchy at once.
                                gObjText.transform.parent=null;
                                GameObject.Destroy(gObjText);
                            }
                        }

                        nodeAttrib=ListAttributes.GetNamedItem("phraze");
                        if(nodeAttrib!=null)
                        {

                            string strPhraze=nodeAttrib.Value;

                            //Выводим фразу с учетом размера сообщения dlg_text
                            string[] arrStr=strPhraze.Split(' ');

                            int iStrNumber=0;
                            int indNextWord=0;
                            int j=0;

                            // Same greedy wrap and colour handling as in the open path, so a
                            // change to one layout must be repeated in the other.
                            while(j<arrStr.Length)
                            {
                                string strTest=string.Empty;
                                string strTestKeepSpace=string.Empty;

                                nodeAttrib=ListAttributes.GetNamedItem("textcolor");
                                if(nodeAttrib!=null)
                                {
                                    string[] arrStrColor=nodeAttrib.Value.Split(' ');
                                    float fcritColVal=255;
                                    float vB=1, vG=1, vR=1, vAlpha=1;
                                    switch(arrStrColor.Length)
                                    {
                                        case 1:
                                            vB=float.Parse(arrStrColor[0])/fcritColVal;
                                        break;
                                        
                                        case 2:
                                            vB=float.Parse(arrStrColor[0])/fcritColVal;
                                            vG=float.Parse(arrStrColor[1])/fcritColVal;
                                        break;
                                        
                                        default:
                                            vB=float.Parse(arrStrColor[0])/fcritColVal;
                                            vG=float.Parse(arrStrColor[1])/fcritColVal;
                                            vR=float.Parse(arrStrColor[2])/fcritColVal;
                                        break;
                                    }
                                    PTemplateTextDialogObj.GetComponent<TextMesh>().color=new Color(vB, vG, vR, vAlpha);
                                }
                                else
                                {
                                    PTemplateTextDialogObj.GetComponent<TextMesh>().color=Color.white;
                                }
                                
                                GameObject gObjDlgText=GameObject.Instantiate(PTemplateTextDialogObj);
                                gObjDlgText.name="dlg_text_string_"+iStrNumber.ToString();
                                GameObject.Destroy(gObjDlgText.GetComponent<dlg_text_template_class>());
                                gObjDlgText.SetActive(true);
                                TextMesh textMesh=gObjDlgText.GetComponent<TextMesh>();
                                textMesh.text=string.Empty;
                                MeshRenderer MrDlgText=gObjDlgText.GetComponent<MeshRenderer>();
                                ListTextDlgStrings.Add(gObjDlgText);

                                Vector3 pos=PTemplateTextDialogObj.transform.position;
                                // The same 0.35-unit spacing as in the open path.
                                pos.y-=(float)0.35f*iStrNumber;
                                gObjDlgText.transform.position=pos;
                                gObjDlgText.transform.parent=PDialogFrameObj.transform;

                                for(j=indNextWord; j<arrStr.Length; j++)
                                {
                                    if(string.IsNullOrEmpty(strTest))
                                    {
                                        strTest=arrStr[j];
                                    }
                                    else
                                    {
                                        strTest=strTest+" "+arrStr[j];
                                    }
                                    textMesh.text=strTest;


                                    // The empty-line exception guarantees progress here as well.
                                    if(MrDlgText.bounds.size.x<maxLengthDlgTextString || string.IsNullOrEmpty(strTestKeepSpace))
                                    {
                                        //строка помещаеться
                                        indNextWord++;
                                        strTestKeepSpace=strTest;
									}
                                    else
                                    {
                                        //строка целиком не помещаеться
                                        //выводим без окончания уже использованного слова
                                        textMesh.text=strTestKeepSpace;
                                        break;
									}
								}
                                iStrNumber++;
							}
						}
					}
                }
            }
            else
            {
                // Chain end: start the close, stop the dialog sound channel, and release the input
                // lock taken when the dialog opened.
                CloseDialog();
                ManagerSound.StopSound(ManagerSound.DEF_Posit_Dlg_Channel);
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_dialog, null);
			}
            }
        }
	}

	//-------------------------------------------------
	public static void CloseDialog()
	{
		if(!F_closing && F_opened)
		{
			F_closing=true;
			// The frame component runs the close animation; F_closing set above blocks repeat
			// requests meanwhile.
			PDialogFrameObj.GetComponent<dialog_frame_class>().StartCloseDialog();
		}
	}
	//---------------------------------------------------------

	//-------------------------------------------------
	public static void OpenRejection(string nameTag, float showingTime)
	{
		// Old banner lines are destroyed before the new phrase is laid out.
		if(ListTextRejectStrings==null)
		{
			ListTextRejectStrings=new List<GameObject>();
		}
		else
		{
			//очищаем список строк текста
			while(ListTextRejectStrings.Count!=0)
			{
				GameObject gObjText=ListTextRejectStrings[0];
				ListTextRejectStrings.RemoveAt(0);
				GameObject.Destroy(gObjText);
			}
		}
		//----------------------------
		xml_processing.ReadTagFromXmlFile(En_typeXml.rejection, nameTag);
		// If the read fails or the tag has no phraze, no lines are created.
		if(xml_processing.GetLastXmlOperState())
		{
			XmlAttributeCollection ListAttributes=xml_processing.GetXmlTagAttributes();
			
			XmlNode nodeAttrib=ListAttributes.GetNamedItem("phraze");
			if(nodeAttrib!=null)
			{
				
				string strPhraze=nodeAttrib.Value;
				
				//Выводим фразу с учетом размера сообщения dlg_text
				string[] arrStr=strPhraze.Split(' ');
				int iStrNumber=0;
				int indNextWord=0;
				int j=0;

				// Same greedy wrap as the dialog, but against the fixed 10-unit limit and always
				// in white.
				while(j<arrStr.Length)
				{
					string strTest=string.Empty;
					string strTestKeepSpace=string.Empty;
					
					PTemplateTextDialogObj.GetComponent<TextMesh>().color=Color.white;
					GameObject gObjRejectText=GameObject.Instantiate(PTemplateTextDialogObj);
					gObjRejectText.name="reject_text_string_"+iStrNumber.ToString();
					GameObject.Destroy(gObjRejectText.GetComponent<dlg_text_template_class>());
					gObjRejectText.SetActive(true);
					TextMesh textMesh=gObjRejectText.GetComponent<TextMesh>();
					textMesh.text=string.Empty;
					// Upper-centre anchor centres each line on x = 0.
					textMesh.anchor=TextAnchor.UpperCenter;
					MeshRenderer MrReachText=gObjRejectText.GetComponent<MeshRenderer>();
					ListTextRejectStrings.Add(gObjRejectText);

					Vector3 pos=new Vector3(0, (float)3.75-0.3f*iStrNumber, PTemplateTextDialogObj.transform.position.z);
					gObjRejectText.transform.position=pos;

					for(j=indNextWord; j<arrStr.Length; j++)
					{
						if(string.IsNullOrEmpty(strTest))
						{
							strTest=arrStr[j];
						}
						else
						{
							strTest=strTest+" "+arrStr[j];
						}
						textMesh.text=strTest;
						
						if(MrReachText.bounds.size.x<maxLengthRejectTextString || string.IsNullOrEmpty(strTestKeepSpace))
						{
							//строка помещаеться
							indNextWord++;
							strTestKeepSpace=strTest;
						}
						else
						{
							//строка целиком не помещаеться
							//выводим без окончания уже использованного слова
							textMesh.text=strTestKeepSpace;
							break;
						}
					}
					iStrNumber++;
				}

				// Every line gets its own Animator with the same controller and starts rotating at
				// once.
				var animator1 = Resources.Load("Animations/Persist/Interface/reject_text_template", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				foreach(GameObject gObs in ListTextRejectStrings)
				{
					Animator sprAnimText=gObs.AddComponent<Animator>();
					sprAnimText.runtimeAnimatorController=animator1;
					sprAnimText.SetTrigger("F_start_rotate");
				}
			}
		}

		//------------------
		if(PRejectBgObj!=null)
		{
			// The old banner's pending close timer is cancelled before the banner is destroyed and
			// replaced.
			Pbg_reject_class.CancelInvoke();
			GameObject.DestroyObject(PRejectBgObj);
			PRejectBgObj=null;
		}

		string path= "Images/Interface/Dialog/bg_rejection";
		
		Sprite spRes= Resources.Load(path, typeof(Sprite)) as Sprite;
		PRejectBgObj=new GameObject();
		PRejectBgObj.name="background_rejection";
		PRejectBgObj.layer=LayerMask.NameToLayer("Interface");
		PRejectBgObj.transform.position=new Vector3(0, (float)3.6, 50);
		SpriteRenderer spriteBg2D=PRejectBgObj.AddComponent<SpriteRenderer>();
		spriteBg2D.sprite=spRes;
		spAnimRejectBg=PRejectBgObj.AddComponent<Animator>();
		var animator = Resources.Load("Animations/Persist/Dialog/bg_rejection", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		spAnimRejectBg.runtimeAnimatorController=animator;
		
		Pbg_reject_class=PRejectBgObj.AddComponent<bg_reject_class>();

		// Needs at least one rejection line, so callers must pass a tag whose XML entry reads
		// successfully and has a phraze. The bottom of the last line, minus a 0.3 gap, marks the
		// banner's lower edge.
		Vector3 vctMin=ListTextRejectStrings[ListTextRejectStrings.Count-1].GetComponent<MeshRenderer>().bounds.min;
		vctMin.y-=(float)0.3; //Возвращаем отступ между строками
		Vector3 vctBounds=spriteBg2D.bounds.size;
		
		// Width scale is fixed. Height scale makes the sprite span from y = orthographicSize down
		// to that edge: size 5 and an edge at 2.8 give 2.2 divided by the sprite height at scale
		// 1.
		float width=(float)42.6875; //Количество единиц на сторону фона
		float height=(ManagerGlobaLFunc.PInterfaceCamera.orthographicSize-vctMin.y)/vctBounds.y;
		

		PRejectBgObj.transform.localScale=new Vector3(width, height, 1);
		Pbg_reject_class.DelayOneFrameForOpen();
		spAnimRejectBg.SetTrigger("F_start_appear");
		// A showingTime of 0 or less falls back to the 15-second default; either way
		// bg_reject_class closes the banner by name when the time runs out.
		if(showingTime<=0)
		{
			Pbg_reject_class.Invoke("InvokeCloseReject", DEF_IdleTime_Change_DlgPhraze);
		}
		else
		{
			Pbg_reject_class.Invoke("InvokeCloseReject", showingTime);
		}
	}
	//---------------------------------------------------------


	//-------------------------------------------------
	public static void OnClickCloseRejection()
	{
		// A click closes the banner only while the timed close is still pending and no opening is
		// in progress, so it cannot trigger a second close.
		if(Pbg_reject_class!=null && !F_opening_reject)
		{
		if(Pbg_reject_class.IsInvoking("InvokeCloseReject"))
		{
			Pbg_reject_class.CancelInvoke("InvokeCloseReject");
			CloseRejection();
		}
		}
	}
	//---------------------------------------------------------

	//-------------------------------------------------
	public static void CloseRejection()
	{
		// The component and the disappear animation take over; nothing here checks whether a close
		// is already running.
		if(PRejectBgObj!=null)
		{
			Pbg_reject_class.StartCloseReject();
			spAnimRejectBg.SetTrigger("F_start_disappear");
		}
	}
	//---------------------------------------------------------
	//--------------------------------------------

	public static void ShowTitleWithEffect(string showingText, string tagName, Vector3 posText, string showing_layer)
	{
		// Half the runner sprite's width, used both as a gap left of the text and as padding added
		// to the frame.
		float sizeEffBegunok=PBegunokEffectObj.GetComponent<SpriteRenderer>().bounds.extents.x;

		if(PTextStringEffectObj!=null)
		{
			GameObject.Destroy(PTextStringEffectObj);
		}

		// With no text given, the scene name is read from the scene_name XML under the given tag.
		if(string.IsNullOrEmpty(showingText))
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.scene_name, tagName);
			if(xml_processing.GetLastXmlOperState())
			{
				showingText=xml_processing.GetXmlAttrValue("name");
			}
		}
		// If the text is still empty nothing is shown, although the previous title text was
		// already destroyed above.
		if(!string.IsNullOrEmpty(showingText))
		{
			BufTitleWithEffect=showingText.ToCharArray();


			PTextStringEffectObj=GameObject.Instantiate(PTemplateTextDialogObj);
			PTextStringEffectObj.layer=LayerMask.NameToLayer(showing_layer);
			PTextStringEffectObj.name="title_effect_text_string";
			GameObject.Destroy(PTextStringEffectObj.GetComponent<dlg_text_template_class>());
			PTextStringEffectObj.SetActive(true);
			posText.z=31;
			PTextStringEffectObj.transform.position=posText;
			
			TextMesh textMesh=PTextStringEffectObj.GetComponent<TextMesh>();
			textMesh.characterSize=0.07f;
			textMesh.color=Color.white;
			// Measured with the final bold-italic markup, then emptied; the width sets the frame
			// size and the runner's travel.
			textMesh.text="<b><i>"+showingText+"</i></b>";
			
			MeshRenderer MrReachText=PTextStringEffectObj.GetComponent<MeshRenderer>();
			float extsize_x=MrReachText.bounds.size.x;
			
			extsize_x+=sizeEffBegunok;


			textMesh.text=string.Empty;

			textMesh.anchor=TextAnchor.MiddleLeft;
			textMesh.alignment=TextAlignment.Left;

			PBegunokEffectObj.SetActive(true);
			PBegunokEffectObj.layer=LayerMask.NameToLayer(showing_layer);
			PBegunokEffectObj.transform.parent=null;
			// The runner starts one half-width left of the text, one unit nearer in z.
			posText.x-=sizeEffBegunok;
			posText.z-=1;
			PBegunokEffectObj.GetComponent<SpriteRenderer>().color=Color.white;
			PBegunokEffectObj.transform.position=posText;

			PFrameEffectTitleObj.SetActive(true);
			PFrameEffectTitleObj.layer=LayerMask.NameToLayer(showing_layer);
			Vector3 vctScaleFrame=new Vector3();
			vctScaleFrame.z=1;
			// Both axes are divided by the frame's initial width; the height gets 0.07 of padding.
			vctScaleFrame.y=(MrReachText.bounds.size.y+0.07f)/initial_width_eff_title;
			vctScaleFrame.x=extsize_x/initial_width_eff_title;
			PFrameEffectTitleObj.transform.localScale=vctScaleFrame;
			posText.z+=2;
			// Example: text 4 wide and runner half-width 0.5 give extsize_x 4.5. The runner sits
			// at x − 0.5, and the frame centre lands at x − 0.5 + 2.25 + 0.25 = x + 2.0.
			posText.x+=extsize_x/2+sizeEffBegunok/2;
			PFrameEffectTitleObj.transform.position=posText;

			Animator spAnimDialogFrame=PFrameEffectTitleObj.GetComponent<Animator>();
			spAnimDialogFrame.SetTrigger("F_start_appear");

			// Text and runner are parented after positioning, so they keep their places and follow
			// the frame's animation.
			PTextStringEffectObj.transform.parent=PFrameEffectTitleObj.transform;
			PBegunokEffectObj.transform.parent=PFrameEffectTitleObj.transform;
			// The runner is told the full width it has to travel.
			PBegunokEffectObj.GetComponent<eff_begunok_class>().StartMoveBegunok(extsize_x);
		}
	}


	public static void CloseTitleWithEffect()
	{
		if(PTextStringEffectObj!=null)
		{
			GameObject.Destroy(PTextStringEffectObj);
		}
		// Only effects that are active get the disappear trigger; the runner's coroutines are
		// stopped first.
		if(PBegunokEffectObj.activeSelf) 
		{
			PBegunokEffectObj.GetComponent<eff_begunok_class>().StopAllCoroutines();
			Animator Pspanim=PBegunokEffectObj.GetComponent<Animator>();
			Pspanim.SetTrigger("F_start_disappear");
		}
		if(PFrameEffectTitleObj.activeSelf) 
		{
			Animator Pspanim=PFrameEffectTitleObj.GetComponent<Animator>();
			Pspanim.SetTrigger("F_start_disappear");
		}
	}

	//--------------------------------------------
	public static void ShowEndOfMinigameWithEffect(string showingText, string tagName, Vector3 posLeftMiddleText)
	{
		// Uses the default letter timing and wait time, blinking stars and no offset.
		ShowEndOfMinigameWithEffect(showingText,  tagName, posLeftMiddleText, def_timeShowNextLetter_exel, def_wait_show_time_exel, true, Vector3.zero);
	}

	
	public static void ShowEndOfMinigameWithEffect(string showingText, string tagName, Vector3 posLeftMiddleText, float timeShowOneLetter, float wait_time, bool show_blink_stars, Vector3 posOffset_v3)
	{
		timeShowNextLetter_exel=timeShowOneLetter;
		wait_show_time_exel=wait_time;
		b_show_blink_stars_exel=show_blink_stars;

		// The offset shifts the whole effect before any position below is derived.
		posLeftMiddleText+=posOffset_v3;
		if(string.IsNullOrEmpty(showingText))
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.messages, tagName);
			if(xml_processing.GetLastXmlOperState())
			{
				showingText=xml_processing.GetXmlAttrValue("text");
				tagNameShowEndOfMg=tagName;
			}
			else
			{
				tagNameShowEndOfMg=string.Empty;
			}
		}
		else
		{
			tagNameShowEndOfMg=string.Empty;
		}
		if(!string.IsNullOrEmpty(showingText))
		{
			BufEndOfMgWithEffect=showingText.ToCharArray();

			PText3dEndOfMgObj.GetComponent<MeshRenderer>().enabled=true; 
			PText3dEndOfMgObj.SetActive(true);
			PText3dEndOfMgObj.transform.localScale=new Vector3(1, 1, 1);
			PText3dEndOfMgObj.transform.position=posLeftMiddleText;
			
			TextMesh textMesh=PText3dEndOfMgObj.GetComponent<TextMesh>();
			// Measured with bold-italic markup and then cleared, as in the title effect.
			textMesh.color = new Color(0.4274509f, 1, 0.5254902f);
			textMesh.text="<b><i>"+showingText+"</i></b>";
			
			MeshRenderer MrReachText=PText3dEndOfMgObj.GetComponent<MeshRenderer>();
			float extsize_x=MrReachText.bounds.size.x;


			textMesh.text=string.Empty;

			PFrameEndOfMgObj.SetActive(true);

			Vector3 posFrame=posLeftMiddleText;
			posFrame.x+=extsize_x/2;
			posFrame.z=posLeftMiddleText.z+1;
			// The frame is scaled uniformly to 1.5 times the text width: text 4 wide on a 2-unit
			// sprite gives scale 3. It is centred on the text, one unit behind.
			Vector3 scaleFrame=new Vector3((float)(extsize_x*1.5f/initsizeX_FrameEndOfMg), (float)(extsize_x*1.5f/initsizeX_FrameEndOfMg), 1);
			PFrameEndOfMgObj.transform.localScale=scaleFrame;
			PFrameEndOfMgObj.transform.position=posFrame;
			Animator animYieldScenes=PFrameEndOfMgObj.GetComponent<Animator>();
			animYieldScenes.SetTrigger("F_start_appear");

			posFrame=posLeftMiddleText;
			posFrame.x+=extsize_x/2;
			// The framing particles sit at the text's midpoint, half a unit lower and one unit in
			// front.
			posFrame.y-=(float)0.5;
			posFrame.z=posLeftMiddleText.z-1;
			PParticleFrameEndOfMgObj.transform.position=posFrame;
			//---------------
			float waitTime=timeShowNextLetter_exel*BufEndOfMgWithEffect.Length;

			float velocityStar=(float)(extsize_x/waitTime);

			posFrame=posLeftMiddleText;
			// The moving particles start half an average character width in, 0.1 for 4 units over
			// 20 characters.
			posFrame.x+=(float)(extsize_x/(BufEndOfMgWithEffect.Length*2));
			posFrame.z=posLeftMiddleText.z-1;
			PParticleMoveEndOfMgObj.transform.position=posFrame;
			PParticleMoveEndOfMgObj.SetActive(true);
			PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>().Clear();
			PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>().Play();


			posFrame=posLeftMiddleText;
			// The end point is that same half-character past the right edge; speed and end point
			// are handed to the sound controller's delayed start.
			posFrame.x+=(float)extsize_x+(float)(extsize_x/(BufEndOfMgWithEffect.Length*2));
			posFrame.z=posLeftMiddleText.z-1;
			ManagerSound.PscriptSoundCtrl.DelayedStartEffectEndOfMinigame(velocityStar, posFrame);

			ManagerSound.PlaySound("excelent", 2);
			//--------
		}
	}
	
	public static void CloseFastEndOfMinigameWithEffect()
	{
			// Hides every part at once without animation and resets the text scale for the next
			// show.
			PFrameEndOfMgObj.SetActive(false);
			PText3dEndOfMgObj.transform.localScale=new Vector3(1, 1, 1);
			PText3dEndOfMgObj.GetComponent<MeshRenderer>().enabled=false; 
			PText3dEndOfMgObj.SetActive(false);
			PParticleMoveEndOfMgObj.SetActive(false);
			PParticleFrameEndOfMgObj.SetActive(false);
			PParticleFrameEndOfMgObj.SetActive(false);
	}

	public static bool IsActiveEndOfMinigameWithEffect()
	{
		// The text object's active state stands for the whole effect.
		return PText3dEndOfMgObj.activeSelf;
	}
	

	//--------------------------------------------

	public static void OpenMsgFound(GameObject gInvObj)
	{
		// A null item does nothing; otherwise the item is placed one unit in front of the panel,
		// moved to the Interface layer and parented to the panel.
		if(gInvObj!=null)
		{
			ObjBgMsgFound.SetActive(true);
			gInvObj.SetActive(true);
			Vector3 obj_on_pos=ObjBgMsgFound.transform.position;
			obj_on_pos.z-=1;
			gInvObj.layer=LayerMask.NameToLayer("Interface");
			gInvObj.transform.position=obj_on_pos;
			gInvObj.transform.SetParent(ObjBgMsgFound.transform);
			InvObjOnMsgFound=gInvObj;

			// Full input lock while the found message is up, then the main menu is prepared for
			// that submenu.
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.msg_found);
		}
	}

	//--------------------------------------------

	public static void OpenTutorial(string tag_name, Vector2 win_pos_v2, Vector2 arrow_pos_v2, Vector3 arrow_angle, bool b_OkCancelEnabled)
	{
		// The panel is switched on before its component is told to open.
		ObjBgTutor.SetActive(true);
		Pbg_tutorial_class.StartOpenTutorial(tag_name, win_pos_v2, arrow_pos_v2, arrow_angle, b_OkCancelEnabled);
	}

	public static void CloseTutorial(string btn_press_name)
	{
		// Closing is skipped when the tutorial panel is already inactive.
		if(ObjBgTutor.activeSelf==true)
		{
			Pbg_tutorial_class.StartCloseTutorial(btn_press_name);
		}
	}

	public static void FastCloseTutorial()
	{
		if(ObjBgTutor.activeSelf==true)
		{
			Pbg_tutorial_class.FastCloseTutorial();
		}
	}

	//--------------------------------------------

	public static void OpenMessageBox(string msg_text, bool existOk, bool existNo, bool existYes, IMsgCallBack backComponent, En_ImportanceLog importance, int user_parameter)
	{
		// Forwards to the message-box component, so SetReferenceMsgBox_bgnd_class must have been
		// called first.
		PMsgBox_bgnd_class.OpenMessageBox(msg_text, existOk, existNo, existYes, backComponent, importance, user_parameter);
	}

	public static void CloseMsgBox()
	{
		PMsgBox_bgnd_class.CloseMsgBox();
	}

	public static bool IsMsgBoxOpened()
	{
		return PMsgBox_bgnd_class.IsMsgBoxOpened();
	}

	//--------------------------------------------
	public static void ShowAskDoubleMessage()
	{
		// The control object is switched on on every call; the rest runs only when the ask panel
		// is not already active, so repeated calls do not replay the sound or lock input again.
		ObjDoubleGameControl.SetActive(true);
		
		if(ObjBgAskDouble.activeSelf==false)
		{
			bg_ask_double_class msg_box_bgnd_class=ObjBgAskDouble.GetComponent<bg_ask_double_class>();
			ObjBgAskDouble.SetActive(true);
			// The panel's body is set to Dynamic so physics moves it, and its buttons are reset
			// before input is locked.
			ObjBgAskDouble.GetComponent<Rigidbody2D>().bodyType=RigidbodyType2D.Dynamic;
			msg_box_bgnd_class.ObjBtnYes.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
			msg_box_bgnd_class.ObjBtnNo.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
			msg_box_bgnd_class.ObjBtnClose.GetComponent<button_chang_img_behav>().SetInActive(true);
			msg_box_bgnd_class.ObjBtnDisable.GetComponent<btn_disable_double_class>().SetBeforeOpen();
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			// The double-game flag on the current scene state is set here.
			ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game=true;
			ManagerSound.PlaySound("double_fon", 2);
		}
	}

}
