/*
 * Holds the shared state of the minigame table: four skip-fill pieces, the skip button, the
 * particle effect, four text lines and the help popup. Scene components register their objects
 * through the SetReference methods in Awake or Start, which also record each fill piece's starting
 * rotation and position and the measured widths used for wrapping; the other methods depend on
 * those calls having run. StartFillingMinigameSkip puts the fill pieces back to their recorded
 * pose and starts skip filling in the mode the global handler picks. SetTextOnMinigameTable and
 * OpenMiniGameHelp read a phrase from XML and wrap it word by word by measured width. The help
 * popup then moves through the opening, opened and closing flags via CloseMgHelp and the frame's
 * animation events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public enum En_mg_skip_fill
{
    not_fill,
    normal_fill,
    fast_fill
}

public static class ManagerMinigame
{
    /// <summary>
    /// Help popup state: opening is set when the scale-up starts, opened replaces it when that
    /// animation ends, and closing is set by CloseMgHelp; the frame's end-of-close event clears
    /// opened and closing.
    /// </summary>
    static public bool F_mg_help_opening = false;
    static public bool F_mg_help_opened = false;
    static public bool F_mg_help_closing = false;

    /// <summary>
    /// Work variables
    /// </summary>
    static public float skip_TimeFilling = 5.0f;    // Default: 5 sec

    static public GameObject PSkipEmptyFillObj = null;

    static public GameObject PSkipEmptyFillObj2 = null;

    static public GameObject PSkipFullFillObj = null;

    static public GameObject PSkipFullFillObj2 = null;

    static public GameObject PBtnSkipMgObj = null;

    static public GameObject PParticleSkipObj = null;
    static public GameObject[] PTextStrMgTableObj = new GameObject[4];

    static public TextMesh[] PTextTMeshStrMgTable = new TextMesh[4];
    static public MeshRenderer[] PTextRendMeshStrMgTable = new MeshRenderer[4];

    /// <summary>
    /// Pose of each fill piece at registration; StartFillingMinigameSkip restores these before
    /// every fill.
    /// </summary>
    static public Quaternion InitialQuaternEmptyFill;
    static public Quaternion InitialQuaternEmptyFill2;
    static public Quaternion InitialQuaternFullFill;
    static public Quaternion InitialQuaternFullFill2;
    static Vector3 InitialPositionEmptyFill;
    static Vector3 InitialPositionEmptyFill2;
    static Vector3 InitialPositionFullFill;
    static Vector3 InitialPositionFullFill2;

    /// <summary>
    /// True for fast_fill and false for normal_fill; it is left unchanged when the handler returns
    /// not_fill.
    /// </summary>
    static public bool bFastFilling = false;

    static public float maxSizeTextStringMgTable = 1.0f;

    /// <summary>
    /// Only the first full-fill piece has its collider cached; StartFillingMinigameSkip turns it
    /// off so that piece stops receiving mouse clicks.
    /// </summary>
    static public BoxCollider2D BoxCollidFullFill = null;
    static public BoxCollider2D BoxCollidBtnSkipMg = null;

    static public buttonfont_chang_img_behav Pbtn_skip_mg_chang_img_behav = null;
    static btn_skip_mg_inv_class Pbtn_skip_mg_inv_class = null;

    static public Animator PParticleSkipAnimator = null;
    static public particle_mg_skip_class Pparticle_mg_skip_class = null;

    static public GameObject PMgHelpFrameObj = null;
    static public GameObject PMgPictHelpFrameObj = null;
    /// <summary>
    /// Text line objects of the open help popup, one per wrapped line, each parented to the frame.
    /// </summary>
    static public List<GameObject> ListMgTextHelpFrameObj = null;

    /// <summary>
    /// Template cloned for each help line; its renderer width at registration sets
    /// maxSizeHelpTextMg.
    /// </summary>
    static GameObject PmgHelpTextTemplateObj = null;

    static float maxSizeHelpTextMg = 1;

    static public void SetReferenceSkipEmptyFill(GameObject gObj)
    {
        PSkipEmptyFillObj = gObj;
        InitialQuaternEmptyFill = gObj.transform.rotation;
        InitialPositionEmptyFill = gObj.transform.position;
    }

    static public void SetReferenceSkipEmptyFill2(GameObject gObj)
    {
        PSkipEmptyFillObj2 = gObj;
        InitialQuaternEmptyFill2 = gObj.transform.rotation;
        InitialPositionEmptyFill2 = gObj.transform.position;
    }

    static public void SetReferenceSkipFullFill(GameObject gObj)
    {
        PSkipFullFillObj = gObj;
        InitialQuaternFullFill = gObj.transform.rotation;
        InitialPositionFullFill = gObj.transform.position;
        BoxCollidFullFill = gObj.GetComponent<BoxCollider2D>();
    }
    static public void SetReferenceSkipFullFill2(GameObject gObj)
    {
        PSkipFullFillObj2 = gObj;
        InitialQuaternFullFill2 = gObj.transform.rotation;
        InitialPositionFullFill2 = gObj.transform.position;
    }

    static public void SetReferenceBtnSkipMg(GameObject gObj)
    {
        PBtnSkipMgObj = gObj;
        Pbtn_skip_mg_chang_img_behav = gObj.GetComponent<buttonfont_chang_img_behav>();
        Pbtn_skip_mg_inv_class = gObj.GetComponent<btn_skip_mg_inv_class>();
    }

    static public void SetReferenceSkipParticleAnim(GameObject gObj)
    {
        PParticleSkipObj = gObj;
        PParticleSkipAnimator = gObj.GetComponent<Animator>();
        Pparticle_mg_skip_class = gObj.GetComponent<particle_mg_skip_class>();
    }

    static public void SetReferenceTextMgStr1(GameObject gObj)
    {
        PTextStrMgTableObj[0] = gObj;
        PTextTMeshStrMgTable[0] = gObj.GetComponent<TextMesh>();
        PTextRendMeshStrMgTable[0] = gObj.GetComponent<MeshRenderer>();
        maxSizeTextStringMgTable = gObj.GetComponent<MeshRenderer>().bounds.size.x;
    }

    static public void SetReferenceTextMgStr2(GameObject gObj)
    {
        PTextStrMgTableObj[1] = gObj;
        PTextTMeshStrMgTable[1] = gObj.GetComponent<TextMesh>();
        PTextRendMeshStrMgTable[1] = gObj.GetComponent<MeshRenderer>();
    }

    static public void SetReferenceTextMgStr3(GameObject gObj)
    {
        PTextStrMgTableObj[2] = gObj;
        PTextTMeshStrMgTable[2] = gObj.GetComponent<TextMesh>();
        PTextRendMeshStrMgTable[2] = gObj.GetComponent<MeshRenderer>();
    }

    static public void SetReferenceTextMgStr4(GameObject gObj)
    {
        PTextStrMgTableObj[3] = gObj;
        PTextTMeshStrMgTable[3] = gObj.GetComponent<TextMesh>();
        PTextRendMeshStrMgTable[3] = gObj.GetComponent<MeshRenderer>();
    }

    static public void SetReferenceTextTemplateMgHelp(GameObject gObj)
    {
        PmgHelpTextTemplateObj = gObj;
        maxSizeHelpTextMg = gObj.GetComponent<MeshRenderer>().bounds.size.x;
    }

    static public void SetSkipTimingMinigame(float IntervInSec)
    {
        skip_TimeFilling = IntervInSec;
    }

    /// <summary>
    /// Requires all four fill pieces, the skip button and the full-fill collider to be registered,
    /// or the first access throws. The pieces are reset on every call, so each fill starts from the
    /// same pose whether or not filling then begins.
    /// </summary>
    static public void StartFillingMinigameSkip(bool atStart)
    {
        PSkipFullFillObj2.transform.rotation = InitialQuaternFullFill2;
        PSkipFullFillObj.transform.rotation = InitialQuaternFullFill;
        PSkipEmptyFillObj.transform.rotation = InitialQuaternEmptyFill;
        PSkipEmptyFillObj2.transform.rotation = InitialQuaternEmptyFill2;
        PSkipFullFillObj2.transform.position = InitialPositionFullFill2;
        PSkipFullFillObj.transform.position = InitialPositionFullFill;
        PSkipEmptyFillObj.transform.position = InitialPositionEmptyFill;
        PSkipEmptyFillObj2.transform.position = InitialPositionEmptyFill2;

        Pbtn_skip_mg_chang_img_behav.SetInActive(false);

        // Запрет Mouse Down для full fill. Только там
        BoxCollidFullFill.enabled = false;

        // The global handler decides from atStart whether to fill and how fast; for not_fill the
        // pieces are still reset but no filling starts.
        switch (ManagerGlobaLFunc.PressingBtnSkipMinigameHandler(atStart))
        {
            case En_mg_skip_fill.not_fill:
                break;
            case En_mg_skip_fill.normal_fill:
                bFastFilling = false;
                Pbtn_skip_mg_inv_class.StartSkipFilling();
                break;
            case En_mg_skip_fill.fast_fill:
                bFastFilling = true;
                Pbtn_skip_mg_inv_class.StartSkipFilling();
                break;
        }
    }

    /// <summary>
    /// All four lines are cleared first, so a null or empty tag, or a failed XML read, leaves the
    /// table blank.
    /// </summary>
    static public void SetTextOnMinigameTable(string tagName)
    {

        string XMLcont;
        string[] arrayWords;

        // Set empty for clear screen
        for (int i = 0; i < 4; i++)
        {
            PTextTMeshStrMgTable[i].text = string.Empty;
        }

        if (!string.IsNullOrEmpty(tagName))
        {
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame, tagName);
            if (xml_processing.GetLastXmlOperState())
            {
                XMLcont = xml_processing.GetXmlAttrValue("phraze");
                // Words are split on single spaces, so two spaces in a row give an empty word that
                // still adds a space.
                arrayWords = XMLcont.Split(' ');

                int ndxWord = 0;
                for (int i = 0; i < 4; i++)
                {
                    string lastStr = string.Empty;
                    string newStr = string.Empty;
                    for (int g = ndxWord; g < arrayWords.Length; g++)
                    {
                        if (string.IsNullOrEmpty(lastStr))
                        {
                            lastStr = arrayWords[g];
                        }
                        else
                        {
                            lastStr += " " + arrayWords[g];
                        }

                        // Установить в поле text какая строка получается
                        PTextTMeshStrMgTable[i].text = lastStr;

                        // Вычислить размер bounds получившейся строки
                        if (PTextRendMeshStrMgTable[i].bounds.size.x < maxSizeTextStringMgTable)
                        {
                            ndxWord++;
                            newStr = lastStr;
                        }
                        else
                        {
                            // Нужно отметить на следующую запись сколько много слов записано
                            PTextTMeshStrMgTable[i].text = newStr;
                            break;

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless the interface mask allows the help popup. Otherwise it marks the popup
    /// open, builds a fresh frame with its picture and wrapped text, locks all mouse input and
    /// starts the scale-up. The unlock and the switch to the partial lock happen in
    /// mg_frame_help_class when that animation ends.
    /// </summary>
    static public void OpenMiniGameHelp(string path_image, string tagText)
    {
        if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.mghelp))
        {
            ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.mghelp);

            // Можно создавать, если предыдущий еще не погашен полностью
            if (PMgHelpFrameObj != null)
            {
                // DestroyImmediate removes the old frame now rather than at the end of the frame,
                // so it cannot overlap the new one.
                UnityEngine.GameObject.DestroyImmediate(PMgHelpFrameObj);
            }

            Sprite spSprite;

            string strPath = "Images/Interface/Mg/mg_frame";
            spSprite = Resources.Load(strPath, typeof(Sprite)) as Sprite;

            PMgHelpFrameObj = new GameObject();
            PMgHelpFrameObj.name = "bg_mg_help_frame";
            PMgHelpFrameObj.layer = LayerMask.NameToLayer("Interface");
            PMgHelpFrameObj.transform.position = new Vector3(0.0f, 0.6649f, 70.0f);
            SpriteRenderer OutSprRendFrame = PMgHelpFrameObj.AddComponent<SpriteRenderer>();
            OutSprRendFrame.sprite = spSprite;
            PMgHelpFrameObj.AddComponent<mg_frame_help_class>();
            Animator OutAnimatorFrame = PMgHelpFrameObj.AddComponent<Animator>();
            RuntimeAnimatorController runtimeAnimOpenCloseFrame = Resources.Load("Animations/Persist/Help/Mg/mg_frame", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            OutAnimatorFrame.runtimeAnimatorController = runtimeAnimOpenCloseFrame;

            if (PMgPictHelpFrameObj != null)
            {
                UnityEngine.GameObject.DestroyImmediate(PMgPictHelpFrameObj);
            }

            // path_image is a Resources path; if nothing loads there, the popup shows no picture.
            spSprite = Resources.Load(path_image, typeof(Sprite)) as Sprite;
            if (spSprite != null)
            {
                PMgPictHelpFrameObj = new GameObject();
                PMgPictHelpFrameObj.name = "pict_image_mg_help";
                PMgPictHelpFrameObj.layer = LayerMask.NameToLayer("Interface");
                Vector3 OutVector3 = PMgHelpFrameObj.transform.position;
                // The picture centre sits a quarter of the frame width left of the frame centre,
                // one unit lower in z; the text column mirrors it on the right.
                OutVector3.x -= OutSprRendFrame.bounds.size.x / 4.0f;
                OutVector3.z--;
                SpriteRenderer OutSprRendPict = PMgPictHelpFrameObj.AddComponent<SpriteRenderer>();
                OutSprRendPict.sprite = spSprite;
                PMgPictHelpFrameObj.transform.position = OutVector3;
                // Parenting to the frame makes the picture follow the frame's scale animation.
                PMgPictHelpFrameObj.transform.parent = PMgHelpFrameObj.transform;
            }

            // Text objects from a previous popup are destroyed before new ones are made.
            if (ListMgTextHelpFrameObj == null)
            {
                ListMgTextHelpFrameObj = new List<GameObject>();
            }
            else
            {
                while (ListMgTextHelpFrameObj.Count != 0)
                {
                    GameObject gObj = ListMgTextHelpFrameObj[0];
                    ListMgTextHelpFrameObj.RemoveAt(0);
                    UnityEngine.GameObject.DestroyImmediate(gObj);
                }
            }

            if (!string.IsNullOrEmpty(tagText))
            {
                string[] arrayWords;
                xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, tagText);
                if (xml_processing.GetLastXmlOperState())
                {
                    string XMLcont = xml_processing.GetXmlAttrValue("text");
                    arrayWords = XMLcont.Split(' ');

                    int currentLine = 0;
                    int lastIndex = 0;
                    int g = 0;

                    // Each outer pass makes one text line. The inner loop adds words from
                    // lastIndex and, on overflow, breaks with g still on the unused word, so the
                    // next pass starts there. Once every word is placed, g equals the word count
                    // and the loop ends.
                    while (g < arrayWords.Length)
                    {
                        string SpaceLine = string.Empty;
                        string oldSpaceLine = string.Empty;

                        GameObject cloneTextTemplateObj = GameObject.Instantiate(PmgHelpTextTemplateObj);

                        // The clone carries text_template_mg_help_class; removing it now keeps its
                        // Start from registering the clone as the template and hiding it. The
                        // template hid itself, so the clone must be switched on.
                        UnityEngine.GameObject.DestroyImmediate(cloneTextTemplateObj.GetComponent<text_template_mg_help_class>());
                        cloneTextTemplateObj.SetActive(true);

                        TextMesh OutTextMesh = cloneTextTemplateObj.GetComponent<TextMesh>();
                        OutTextMesh.text = string.Empty;
                        MeshRenderer OutMeshRenderer = cloneTextTemplateObj.GetComponent<MeshRenderer>();

                        ListMgTextHelpFrameObj.Add(cloneTextTemplateObj);

                        Vector3 OutVector3 = PMgHelpFrameObj.transform.position;
                        OutVector3.x += OutSprRendFrame.bounds.size.x / 4.0f - 0.15f;
                        OutVector3.y += OutSprRendFrame.bounds.size.y / 2.0f - 0.40f - 0.24f * (float)currentLine;
                        OutVector3.z--;
                        cloneTextTemplateObj.transform.position = OutVector3;
                        cloneTextTemplateObj.transform.parent = PMgHelpFrameObj.transform;

                        for (g = lastIndex; g < arrayWords.Length; g++)
                        {
                            if (string.IsNullOrEmpty(SpaceLine))
                            {
                                SpaceLine = arrayWords[g];
                            }
                            else
                            {
                                SpaceLine += " " + arrayWords[g];
                            }

                            // Установить в поле text какая строка получается
                            OutTextMesh.text = SpaceLine;

                            // Вычислить размер bounds получившейся строки
                            if (OutMeshRenderer.bounds.size.x < maxSizeHelpTextMg || string.IsNullOrEmpty(oldSpaceLine))
                            {
                                lastIndex++;
                                oldSpaceLine = SpaceLine;
                            }
                            else
                            {
                                // Нужно отметить на следующую запись сколько много слов записано
                                OutTextMesh.text = oldSpaceLine;
                                break;
                            }
                        }
                        currentLine++;
                    }
                }
            }

            // All mouse input stays locked while the frame scales up.
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            OutAnimatorFrame.SetTrigger("F_start_scale_increase");
            F_mg_help_opening = true;
        }
    }

    /// <summary>
    /// Assumes the help frame exists. The screen point is converted with the interface camera and
    /// its z is set to the frame's z, because Bounds.Contains tests all three axes.
    /// </summary>
    static public bool IfClickOnOpenMgHelp(Vector3 mPos)
    {
        Vector3 worldPoint = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(mPos);
        worldPoint.z = PMgHelpFrameObj.transform.position.z;
        if (PMgHelpFrameObj.GetComponent<SpriteRenderer>().bounds.Contains(worldPoint))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sets closing at once and starts the scale-down; the frame's end-of-animation event clears
    /// the flags and destroys the objects. If the frame is missing or has no Animator, only the
    /// flag and the mouse lock change.
    /// </summary>
    static public void CloseMgHelp()
    {
        F_mg_help_closing = true;
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_plus_inv, null);
        if (PMgHelpFrameObj != null)
        {
            Animator OutAnimatorFrame = PMgHelpFrameObj.GetComponent<Animator>();
            if (OutAnimatorFrame != null)
                OutAnimatorFrame.SetTrigger("F_start_scale_decrease");
        }
    }
}
