/*
 * Builds and pages a help panel for a minigame. help_begin reads up to six text entries from the
 * minigame help XML through xml_processing, word-wraps each entry into rows of cloned TextMesh
 * objects, and stacks those rows as children of this panel. Wrapping is greedy and measured rather
 * than counted: words are added to a row until the rendered MeshRenderer width reaches
 * maxSizeHelpTextMg, then the last text that fit is restored and a new row begins. The
 * controller's f_match3 flag picks a different first entry, drops entries 3, 4 and 6, and raises
 * entry 5. Rows are built only on the first help_begin call; a click runs next_page, which hides
 * the first block and the panel, and a later help_begin only shows the first block again.
 */
using System;


using UnityEngine;

public class sc01_help_class : MonoBehaviour
{
    /// <summary>
    /// Widest rendered row, in world units, that the wrap accepts. The field is static, so all
    /// instances share it. help_begin sets it to 6.234 before any wrapping, so the wrap never
    /// compares against the initial 6.534.
    /// </summary>
    private static float maxSizeHelpTextMg = 6.534f;// отрезок в котор в одну строку влезают слова

    /// <summary>
    /// Horizontal shift added to the panel position for every row of every block.
    /// </summary>
    private const float pos_x_offset = 0.7f;
    /// <summary>
    /// Vertical step between rows of one block: row i sits dy_per_row * i below its block's base
    /// offset. For example, row 3 of the first block is at +2.69 - 0.72 = +1.97.
    /// </summary>
    private const float dy_per_row = 0.24f;

    /// <summary>
    /// Row templates, one per text block; each row is an Instantiate copy of the matching template.
    /// </summary>
    public GameObject help_stroka_1;
    public GameObject help_stroka_2;
    public GameObject help_stroka_3;
    public GameObject help_stroka_4;
    public GameObject help_stroka_5;
    public GameObject help_stroka_6;
    public GameObject help_stroka_7;
    public GameObject help_stroka_8;

    /// <summary>
    /// Rows built for each block, in top-to-bottom order. On its first run help_begin replaces
    /// lists 1 to 6 with new empty lists, so anything assigned to them in the Inspector is
    /// discarded.
    /// </summary>
    public System.Collections.Generic.List<GameObject> List_help_stroka_1;
    public System.Collections.Generic.List<GameObject> List_help_stroka_2;
    public System.Collections.Generic.List<GameObject> List_help_stroka_3;
    public System.Collections.Generic.List<GameObject> List_help_stroka_4;
    public System.Collections.Generic.List<GameObject> List_help_stroka_5;
    public System.Collections.Generic.List<GameObject> List_help_stroka_6;
    public System.Collections.Generic.List<GameObject> List_help_stroka_7;
    public System.Collections.Generic.List<GameObject> List_help_stroka_8;

    private int num_page;

    /// <summary>
    /// Raw "text" attribute of the XML tag being processed; it is overwritten block by block.
    /// </summary>
    string text_atrrib;
    /// <summary>
    /// Words of text_atrrib split on single spaces. Two spaces in a row give an empty word, which
    /// adds an extra space to the row it lands in.
    /// </summary>
    string[] bufWords;
    string firstStepinRow; // первый шаг к заполнению строки (первое слово)
    string secondStepinRow; // второй шаг к заполнению строки
    /// <summary>
    /// Wrap cursors shared by every block and reset at the start of each one. i counts rows built
    /// so far in the block, j is the index of the next unplaced word, and k is the scan position
    /// shared by the outer while and the inner for.
    /// </summary>
    private int i;
    private int j;
    private int k;
    /// <summary>
    /// Scratch values for the row being built, reused for every row.
    /// </summary>
    GameObject gObj;
    Vector3 pos_v3;
    private SpriteRenderer spRendFrame;
    /// <summary>
    /// Set to 1 after the first full build. While it is 1, help_begin skips rebuilding and only
    /// reactivates the first block's rows.
    /// </summary>
    private int posetili;
    //-----------
    private float TimeMDownFireOnce;
    //-----------

    sc01_control_class Pcntr;   // контроллер мини игры
    /// <summary>
    /// Must carry a sc01_control_class. help_begin fetches it into Pcntr the first time it is
    /// needed and reads f_match3 from it, so a missing component makes the first f_match3 read
    /// throw.
    /// </summary>
    public GameObject ObjCtrlMinigame;  // объект контролирующий мини игру

    void Start ()
	{
	}

    //---------------------------------------
    void OnMouseDown()
    {
        // Debounce: a click is handled only if more than 0.11 s have passed since the last handled
        // click, so clicks at 1.00 s and 1.08 s fire once. The stamp is refreshed even when the
        // GUI check below rejects the click, so a rejected click still starts a new 0.11 s window.
        if (TimeMDownFireOnce + 0.11f < Time.time)
        {
            // hotControl is 0 when no immediate-mode GUI control holds the mouse, so a click taken
            // by such a control does not turn the page.
            if(GUIUtility.hotControl == 0)
            {
                ManagerSound.PlaySound("reset", 2);
                next_page();
            }

            TimeMDownFireOnce = Time.time;
        }
    }
    //---------------------------------------

    public void help_begin()
    {
        // The controller is looked up once and cached; later calls reuse it.
        if (Pcntr == null)
        {
            Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
        }

        // Rebuild guard. Rows stay as children of the panel after the first call, so a repeat call
        // only undoes next_page's hiding of the first block. Blocks 2 to 6 were never hidden one
        // by one, so they reappear with the panel. help_begin does not reactivate the panel
        // GameObject itself.
        if (posetili == 1)
        {
            foreach (GameObject go in List_help_stroka_1)
            {
                go.SetActive(true);
            }
            return;
        }

        posetili = 1;
        num_page = 1;
        List_help_stroka_1 = new System.Collections.Generic.List<GameObject>();
        List_help_stroka_2 = new System.Collections.Generic.List<GameObject>();
        List_help_stroka_3 = new System.Collections.Generic.List<GameObject>();
        List_help_stroka_4 = new System.Collections.Generic.List<GameObject>();
        List_help_stroka_5 = new System.Collections.Generic.List<GameObject>();
        List_help_stroka_6 = new System.Collections.Generic.List<GameObject>();
        spRendFrame = gameObject.GetComponent<SpriteRenderer>();
        // ------------
        maxSizeHelpTextMg = 6.234f;
        //-------------------
        if (Pcntr.f_match3 == 0)
        {
            // The first block's tag depends on f_match3: help_stroka1_m3 is read when it is
            // non-zero, help_stroka1 when it is zero.
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka1");
        }
        else
        {
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka1_m3");
        }
        // Every block follows the same pattern: read the tag, and take its text attribute only if
        // xml_processing reports success. A failed read leaves that block with no rows, and the
        // next block is still tried.
        if (xml_processing.GetLastXmlOperState() == true)
        {
            text_atrrib = xml_processing.GetXmlAttrValue("text");
            bufWords = text_atrrib.Split(' ');
            //-- display text from xml -- 1
            i = 0; j = 0;
            k = 0;
            if (bufWords.Length != 0)
            {
                // Outer loop, one pass per row. It ends when the inner for runs past the last
                // word, leaving k equal to bufWords.Length. A break leaves k on the word that did
                // not fit, so another row starts.
                while (k < bufWords.Length)
                {
                    firstStepinRow = String.Empty;
                    secondStepinRow = String.Empty;

                    gObj = Instantiate(help_stroka_1);
                    // The copy loses its text_template_mg_help_class component, keeping the
                    // TextMesh and MeshRenderer that the wrap uses.
                    DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());

                    // The clone copies the template's active state; activating it here makes each
                    // row visible whether or not the template is active.
                    gObj.SetActive(true);
                    TextMesh tmp_m = gObj.GetComponent<TextMesh>();

                    // Cleared so the first width check measures only the words placed in this row.
                    tmp_m.text = String.Empty;
                    MeshRenderer tmp_m_r = gObj.GetComponent<MeshRenderer>();

                    // Each row is registered before its text is filled, so even a row whose text
                    // ends up empty is tracked and shown or hidden with its block.
                    List_help_stroka_1.Add(gObj);
                
                    pos_v3 = gameObject.transform.position;
                    pos_v3.x += pos_x_offset;
					// Base offset of the first block; each further row drops by dy_per_row, so row
					// 0 is at +2.69 and row 1 at +2.45.
					pos_v3.y += 2.69f - (dy_per_row * i);
                    // Moves the row 1 unit toward negative z from the panel, keeping the text off
                    // the panel's own plane.
                    pos_v3.z -= 1.0f;

                    gObj.transform.position = pos_v3;
                    // Parenting after positioning keeps the world position just set, because
                    // Transform.parent preserves world placement. The rows then move, hide and
                    // show with the panel.
                    gObj.transform.parent = gameObject.transform;

                    // Inner loop: resumes at j, the first unplaced word, and grows the row one
                    // word at a time.
                    for (k = j; k < bufWords.Length; k++)
                    {
                        if (String.IsNullOrEmpty(firstStepinRow))
                        {
                            firstStepinRow = bufWords[k];
                        }
                        else
                        {
                            firstStepinRow = firstStepinRow + " " + bufWords[k];
                        }

                        tmp_m.text = firstStepinRow;

                        // A candidate is kept if its rendered width is under maxSizeHelpTextMg, or
                        // if it is the row's first word. The second case keeps the wrap moving,
                        // because a single word wider than the limit still gets a row of its own.
                        // Example with limit 6.234: widths 2.0 for "a", 4.1 for "a b" and 6.5 for
                        // "a b c" keep "a b", leave j at the index of "c" and break there, so the
                        // next row starts with "c".
                        if (tmp_m_r.bounds.size.x < maxSizeHelpTextMg || String.IsNullOrEmpty(secondStepinRow))
                        {
                            j++;
                            secondStepinRow = firstStepinRow;
                        }
                        else
                        {
                            // Rolls back to the last text that fit; the word that overflowed stays
                            // at index k, equal to j, and starts the next row.
                            tmp_m.text = secondStepinRow;
                            break;
                        }
                    }
                    // The next row of this block goes one step lower.
                    i++;
                }
            }
            else
            {
                Debug.Log("NO XML");
            }
            //---------------------
        }
        //-------------------------------------------------------2
        xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka2");
        if (xml_processing.GetLastXmlOperState() == true)
        {
            text_atrrib = xml_processing.GetXmlAttrValue("text");
            bufWords = text_atrrib.Split(' ');
            //-- display text from xml --
            i = 0; j = 0;
            k = 0;
            if (bufWords.Length != 0)
            {
                while (k < bufWords.Length)
                {
                    firstStepinRow = String.Empty;
                    secondStepinRow = String.Empty;

                    gObj = Instantiate(help_stroka_2); DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());

                    gObj.SetActive(true);
                    TextMesh tmp_m = gObj.GetComponent<TextMesh>();

                    tmp_m.text = String.Empty;
                    MeshRenderer tmp_m_r = gObj.GetComponent<MeshRenderer>();

                    List_help_stroka_2.Add(gObj);
                    pos_v3 = gameObject.transform.position;
                    pos_v3.x += pos_x_offset;
					// Base offset of the second block. The wrap and row layout match the first
					// block, with rows kept in List_help_stroka_2.
					pos_v3.y += 1.21f - (dy_per_row * i);
                    pos_v3.z -= 1.0f;

                    gObj.transform.position = pos_v3;
                    gObj.transform.parent = gameObject.transform;

                    for (k = j; k < bufWords.Length; k++)
                    {
                        if (String.IsNullOrEmpty(firstStepinRow))
                        {
                            firstStepinRow = bufWords[k];
                        }
                        else
                        {
                            firstStepinRow = firstStepinRow + " " + bufWords[k];
                        }

                        tmp_m.text = firstStepinRow;

                        if (tmp_m_r.bounds.size.x < maxSizeHelpTextMg || String.IsNullOrEmpty(secondStepinRow))
                        {
                            j++;
                            secondStepinRow = firstStepinRow;
                        }
                        else
                        {
                            tmp_m.text = secondStepinRow;
                            break;
                        }
                    }
                    i++;
                }
            }
            else
            {
                Debug.Log("NO XML");
            }
            //---------------------
        }
        //----------------------------------------------------3
        if (Pcntr.f_match3 == 0)
        {
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka3");
            if (xml_processing.GetLastXmlOperState() == true)
            {
                text_atrrib = xml_processing.GetXmlAttrValue("text");
                bufWords = text_atrrib.Split(' ');
                //-- display text from xml --
                i = 0; j = 0;
                k = 0;
                if (bufWords.Length != 0)
                {
                    while (k < bufWords.Length)
                    {
                        firstStepinRow = String.Empty;
                        secondStepinRow = String.Empty;

                        gObj = Instantiate(help_stroka_3); DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());

                        gObj.SetActive(true);
                        TextMesh tmp_m = gObj.GetComponent<TextMesh>();

                        tmp_m.text = String.Empty;
                        MeshRenderer tmp_m_r = gObj.GetComponent<MeshRenderer>();

                        List_help_stroka_3.Add(gObj);
                        pos_v3 = gameObject.transform.position;
                        pos_v3.x += pos_x_offset;
						// Base offset of the third block, built only in normal mode.
						pos_v3.y += -0.49f - (dy_per_row * i);
                        pos_v3.z -= 1.0f;

                        gObj.transform.position = pos_v3;
                        gObj.transform.parent = gameObject.transform;

                        for (k = j; k < bufWords.Length; k++)
                        {
                            if (String.IsNullOrEmpty(firstStepinRow))
                            {
                                firstStepinRow = bufWords[k];
                            }
                            else
                            {
                                firstStepinRow = firstStepinRow + " " + bufWords[k];
                            }

                            tmp_m.text = firstStepinRow;

                            if (tmp_m_r.bounds.size.x < maxSizeHelpTextMg || String.IsNullOrEmpty(secondStepinRow))
                            {
                                j++;
                                secondStepinRow = firstStepinRow;
                            }
                            else
                            {
                                tmp_m.text = secondStepinRow;
                                break;
                            }
                        }
                        i++;
                    }
                }
                else
                {
                    Debug.Log("NO XML");
                }
                //---------------------
            }
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka4");
            if (xml_processing.GetLastXmlOperState() == true)
            {
                text_atrrib = xml_processing.GetXmlAttrValue("text");
                bufWords = text_atrrib.Split(' ');
                //-- display text from xml --
                i = 0; j = 0;
                k = 0;
                if (bufWords.Length != 0)
                {
                    while (k < bufWords.Length)
                    {
                        firstStepinRow = String.Empty;
                        secondStepinRow = String.Empty;

                        gObj = Instantiate(help_stroka_4); DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());

                        gObj.SetActive(true);
                        TextMesh tmp_m = gObj.GetComponent<TextMesh>();

                        tmp_m.text = String.Empty;
                        MeshRenderer tmp_m_r = gObj.GetComponent<MeshRenderer>();

                        List_help_stroka_4.Add(gObj);
                        pos_v3 = gameObject.transform.position;
                        pos_v3.x += pos_x_offset;
						// Base offset of the fourth block, just below the third.
						pos_v3.y += -1.29f - (dy_per_row * i);
                        pos_v3.z -= 1.0f;

                        gObj.transform.position = pos_v3;
                        gObj.transform.parent = gameObject.transform;

                        for (k = j; k < bufWords.Length; k++)
                        {
                            if (String.IsNullOrEmpty(firstStepinRow))
                            {
                                firstStepinRow = bufWords[k];
                            }
                            else
                            {
                                firstStepinRow = firstStepinRow + " " + bufWords[k];
                            }

                            tmp_m.text = firstStepinRow;

                            if (tmp_m_r.bounds.size.x < maxSizeHelpTextMg || String.IsNullOrEmpty(secondStepinRow))
                            {
                                j++;
                                secondStepinRow = firstStepinRow;
                            }
                            else
                            {
                                tmp_m.text = secondStepinRow;
                                break;
                            }
                        }
                        i++;
                    }
                }
                else
                {
                    Debug.Log("NO XML");
                }
                //---------------------
            }
        }
        //--------------------------------------------------5
        xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka5");
        if (xml_processing.GetLastXmlOperState() == true)
        {
            text_atrrib = xml_processing.GetXmlAttrValue("text");
            bufWords = text_atrrib.Split(' ');
            //-- display text from xml --
            i = 0; j = 0;
            k = 0;
            if (bufWords.Length != 0)
            {
                while (k < bufWords.Length)
                {
                    firstStepinRow = String.Empty;
                    secondStepinRow = String.Empty;

                    gObj = Instantiate(help_stroka_5); DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());

                    gObj.SetActive(true);
                    TextMesh tmp_m = gObj.GetComponent<TextMesh>();

                    tmp_m.text = String.Empty;
                    MeshRenderer tmp_m_r = gObj.GetComponent<MeshRenderer>();

                    List_help_stroka_5.Add(gObj);
                    pos_v3 = gameObject.transform.position;
                    pos_v3.x += pos_x_offset;
                    // Block 5 starts at -2.13 in normal mode but at -0.73 in match3 mode, where
                    // blocks 3 and 4 are not built.
                    if (Pcntr.f_match3 == 0)
                    {
						pos_v3.y += -2.13f - (dy_per_row * i);
                    }
                    else
                    {
						pos_v3.y += -0.73f - (dy_per_row * i);
                    }
                    pos_v3.z -= 1.0f;

                    gObj.transform.position = pos_v3;
                    gObj.transform.parent = gameObject.transform;

                    for (k = j; k < bufWords.Length; k++)
                    {
                        if (String.IsNullOrEmpty(firstStepinRow))
                        {
                            firstStepinRow = bufWords[k];
                        }
                        else
                        {
                            firstStepinRow = firstStepinRow + " " + bufWords[k];
                        }

                        tmp_m.text = firstStepinRow;

                        if (tmp_m_r.bounds.size.x < maxSizeHelpTextMg || String.IsNullOrEmpty(secondStepinRow))
                        {
                            j++;
                            secondStepinRow = firstStepinRow;
                        }
                        else
                        {
                            tmp_m.text = secondStepinRow;
                            break;
                        }
                    }
                    i++;
                }
            }
            else
            {
                Debug.Log("NO XML");
            }
            //---------------------
        }
        //-----------------------------------------------6
        if (Pcntr.f_match3 == 0)
        {
            // Block 6 is also built only in normal mode; its base offset of +0.29 places it
            // between block 2 (+1.21) and block 3 (-0.49).
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka6");
            if (xml_processing.GetLastXmlOperState() == true)
            {
                text_atrrib = xml_processing.GetXmlAttrValue("text");
                bufWords = text_atrrib.Split(' ');
                //-- display text from xml --
                i = 0; j = 0;
                k = 0;
                if (bufWords.Length != 0)
                {
                    while (k < bufWords.Length)
                    {
                        firstStepinRow = String.Empty;
                        secondStepinRow = String.Empty;

                        gObj = Instantiate(help_stroka_6); DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());

                        gObj.SetActive(true);
                        TextMesh tmp_m = gObj.GetComponent<TextMesh>();

                        tmp_m.text = String.Empty;
                        MeshRenderer tmp_m_r = gObj.GetComponent<MeshRenderer>();

                        List_help_stroka_6.Add(gObj);
                        pos_v3 = gameObject.transform.position;
                        pos_v3.x += pos_x_offset;
						pos_v3.y += 0.29f - (dy_per_row * i);
                        pos_v3.z -= 1.0f;

                        gObj.transform.position = pos_v3;
                        gObj.transform.parent = gameObject.transform;

                        for (k = j; k < bufWords.Length; k++)
                        {
                            if (String.IsNullOrEmpty(firstStepinRow))
                            {
                                firstStepinRow = bufWords[k];
                            }
                            else
                            {
                                firstStepinRow = firstStepinRow + " " + bufWords[k];
                            }

                            tmp_m.text = firstStepinRow;

                            if (tmp_m_r.bounds.size.x < maxSizeHelpTextMg || String.IsNullOrEmpty(secondStepinRow))
                            {
                                j++;
                                secondStepinRow = firstStepinRow;
                            }
                            else
                            {
                                tmp_m.text = secondStepinRow;
                                break;
                            }
                        }
                        i++;
                    }
                }
                else
                {
                    Debug.Log("NO XML");
                }
                //---------------------
            }
        }
        // ------------
        foreach(GameObject go in List_help_stroka_1)
        {
            // Every built row of blocks 1 to 6 ends up active, so the panel shows all of them once
            // the panel itself is active.
            go.SetActive(true);
        }
        //-----------
        foreach (GameObject go in List_help_stroka_2)
        {
            go.SetActive(true);
        }
        //-----------
        foreach (GameObject go in List_help_stroka_3)
        {
            go.SetActive(true);
        }
        //-----------
        foreach (GameObject go in List_help_stroka_4)
        {
            go.SetActive(true);
        }
        //----------
        foreach (GameObject go in List_help_stroka_5)
        {
            go.SetActive(true);
        }
        //---------
        foreach (GameObject go in List_help_stroka_6)
        {
            go.SetActive(true);
        }
        //--------------------------------
    }

    /// <summary>
    /// Hides the first block's rows, then deactivates the panel, which also hides the child rows of
    /// the other blocks. All rows are kept for the next help_begin.
    /// </summary>
    public void next_page()//метод для перелистывания страницы
    {
        foreach (GameObject go in List_help_stroka_1)
        {
            go.SetActive(false);
        }
        // An inactive panel receives no OnMouseDown, so pages cannot turn again until something
        // reactivates it.
        gameObject.SetActive(false);
    }

    void unlock()
    {
        // Releases the full mouse lock through ControlMouseEvents.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
    }

    void Update()
	{

	}
}
