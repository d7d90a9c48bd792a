/*
 * Builds and drives a table of text labels for objects the player must click, keeping each scene
 * click object at the same list index as its label. OpenHog fills both lists from two
 * space-separated name lists and XML tag attributes. Objects that share a nonzero MultipleSbj_Id
 * are merged into one counted label, and the first visibleAtOnce names are laid out on a
 * three-by-four grid. FlyToHogTable sends a particle from a clicked object to its label and swaps
 * in the fly object. ModifyTextNameOnHiddenTable counts a label down and crosses it out.
 * IsAssociatedObjectOnHogTable and GetNotFoundedHogObjs treat a label that lies under an active
 * gate as unavailable.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System;
using Array = System.Array;

public class hog_classic : HogImplementationClass
{
    //режимы: простой, сложный // Hog
    private ManagerGlobaLFunc PMClobalFunc;

    public hog_classic()
        : base()
    {
    }

    /// <summary>
    /// Does nothing when clickObj is not in ListClickHogObj. Otherwise it places an empty target
    /// near the label, launches a copy of the shared particle prefab from the clicked object toward
    /// it, and then handles the fly object named nameFlyObj.
    /// </summary>
    public override void FlyToHogTable(GameObject clickObj, string nameFlyObj)
    {
        predicClickObj = clickObj;
        int index = ListClickHogObj.FindIndex(predicateFindClickIndex);
        if (index != -1)
        {
            // The empty target copies the label's layer and sits 3 units further along z than the
            // label. Setting localPosition while it has no parent gives the same point as
            // position.
            GameObject targObj = new GameObject();
            targObj.name = "target_dummy_" + ListTextHogObj[index].name;
            //создаём заранее и "целевой" объект (куда полетит)
            Vector3 v3Pos = ListTextHogObj[index].transform.position;
            v3Pos.z += 3;
            targObj.transform.position = v3Pos; // временно (переставится в полёте)
            targObj.layer = ListTextHogObj[index].layer;
            targObj.transform.localPosition = v3Pos;

            // The copy is activated explicitly because Instantiate keeps the source's active
            // state. It is named after the label for lookup by name.
            GameObject PObj =
                Instantiate(InventoryGlobFuncClass.ParticleOpenDetailsPlan);
            PObj.name = "particle_" + ListTextHogObj[index].name;
            PObj.SetActive(true);

            v3Pos = clickObj.transform.position;//задать точку вылета
            // The launch point is the clicked object's position shifted 30 along z.
            v3Pos.z += 30f;
            PObj.transform.position = v3Pos;
            EffectSettings_v1 effSettings = PObj.GetComponent<EffectSettings_v1>();
            effSettings.Target = targObj;
            // The distance runs from that shifted launch point to the target, so it includes the
            // difference between the two z offsets, not just the on-screen gap.
            effSettings.MoveDistance = Vector3.Distance(targObj.transform.position, v3Pos);
            effSettings.MoveSpeed = 150;

            // Parented only after the effect is set up. Setting transform.parent keeps the world
            // position, so the target stays put and then follows the label.
            targObj.transform.parent = ListTextHogObj[index].transform;//отцепить после (OnParticlePress)

            // The fly object is matched by exact name, and only the first match is used. Its
            // collider is disabled first so it takes no more clicks. When it is also the click
            // object, this drops it from GetNotFoundedHogObjs.
            foreach (GameObject item in ManagerHog.ListFlyObjs)
            {
                if (item.name == nameFlyObj)
                {
                    item.GetComponent<PolygonCollider2D>().enabled = false; //блокируем дубль 

                    // When the fly object is a separate object, the clicked one is hidden and the
                    // fly object is shown at its own position moved 5 units toward negative z.
                    // When they are the same object, nothing moves.
                    if (!object.Equals(item, ListClickHogObj[index]))
                    {
                        ListClickHogObj[index].SetActive(false);

                        //задать место
                        v3Pos = item.transform.position;
                        v3Pos.z -= 5f;
                        item.transform.position = v3Pos;
                        item.SetActive(true);
                    }

                    //изменить размер летящему
                    item.GetComponent<Animator>().SetTrigger("F_start_scale");
                    break;
                }
            }//foreach
        }//if
    }

    /// <summary>
    /// Finds the label by comparing the name with each click object in order; the loop index is
    /// then the label index. A name that is not on the table changes nothing.
    /// </summary>
    public override void ModifyTextNameOnHiddenTable(EnHogTypeModify TypeModify, string nameClickObj)
    {
        int i = 0;
        bool belong_to_table = false;
        for (; i < ListClickHogObj.Count; i++)
        {
            if (ListClickHogObj[i].name == nameClickObj)
            {
                belong_to_table = true;
                break;
            }
        }

        if (belong_to_table)
        {
            GameObject PTextHogObj = ListTextHogObj[i];
            // The label's hog_text_ontable_class holds the counts, display text, end colour and
            // mode that the cases below read and change.
            hog_text_ontable_class hogtextontable = PTextHogObj.GetComponent("hog_text_ontable_class") as hog_text_ontable_class;

            TextMesh tm = PTextHogObj.GetComponent(typeof(TextMesh)) as TextMesh;

            switch (TypeModify)
            {
                case EnHogTypeModify.cross_out:      // перечёркнуть
                    // Each cross_out call records one more found object. With countWaiting 3 and
                    // countCurrent 0, the first call leaves 2 and shows "name x 2", the second
                    // leaves 1 and shows plain text, and the third leaves 0, sets endColor and
                    // adds the cross. A fourth call returns here unchanged.
                    if (hogtextontable.countCurrent >= hogtextontable.countWaiting)
                    {
                        return;
                    }
                    hogtextontable.countCurrent++;
                    // i is reused from here on as the number still to find.
                    i = hogtextontable.countWaiting - hogtextontable.countCurrent;
                    if (i > 1)
                    {
                        tm.text = hogtextontable.text_show + " x " + i.ToString();
                    }
                    else
                    {
                        tm.text = hogtextontable.text_show;
                    }
                    #region CrossTextOn
                    if (i == 0)
                    {
                        tm.color = hogtextontable.endColor;

                        // The cross is a copy of a shared sprite template. It is registered in
                        // ListBufHogObjs and tagged Tag_hog like the labels.
                        GameObject PFoundText = Instantiate(InventoryGlobFuncClass.CrossTextClassicHog) as GameObject;
                        ManagerGlobaLFunc.ListBufHogObjs.Add(PFoundText);
                        PFoundText.SetActive(true);

                        SpriteRenderer sr = PFoundText.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
                        MeshRenderer mr = PTextHogObj.GetComponent(typeof(MeshRenderer)) as MeshRenderer;

                        // Sizes the cross to the label: the ratio of the label's bounds to the
                        // cross's bounds is divided by this object's localScale. A label 2 wide, a
                        // cross 0.5 wide and a localScale x of 1 give a scale x of 4.
                        float scale_x = mr.bounds.size.x / sr.bounds.size.x / this.transform.localScale.x,
                            scale_y = mr.bounds.size.y / sr.bounds.size.y / this.transform.localScale.y;
                        Vector3 v3 = PFoundText.transform.localScale;
                        v3.x = scale_x;
                        v3.y = scale_y;
                        PFoundText.transform.localScale = v3;

                        // The cross is centred on the label and moved 1 unit toward negative z.
                        v3 = PTextHogObj.transform.position;
                        v3.z -= 1;
                        PFoundText.transform.position = v3;

                        PFoundText.tag = "Tag_hog";
                    }//if (i == 0)
                    #endregion
                    break;
                // normal and complex only recolour the label and record the mode; the counts stay
                // as they are. Other EnHogTypeModify values change nothing.
                case EnHogTypeModify.normal:
                    tm.color = new Color(0.35f, 1f, 0f, 1f);
                    hogtextontable.typeModify = EnHogTypeModify.normal;
                    break;
                case EnHogTypeModify.complex:
                    tm.color = new Color(1f, 1f, 0.3f);
                    hogtextontable.typeModify = EnHogTypeModify.complex;
                    break;
            }
        }
    }

    /// <summary>
    /// Rebuilds both lists on every call. The two name strings are split on single spaces and
    /// paired by position: the k-th fly name selects the XML entry for the k-th click name. A name
    /// with no matching click object or no readable XML entry adds nothing, but it still uses up
    /// its index, which also picks its grid slot.
    /// </summary>
    public override void OpenHog(string cNamesHogObjs, string cNamesFlyHogObjs, System.Object[] ArrEnumPos, int visibleAtOnce) //заполнить HogObjs и задать параметры и значения пременных HogObjs. (вызывать 1 раз)
    {
        /* рассчитанные (параметры) для соответствующей Enum-позиции в таблице */

        GameObject PObjTTemplate = GameObject.Find("Text3dDescTemplate"); //шаблон для преобразований Text3d + TextMesh
        GameObject PObj, PObjCopyText, PClick;
        MeshRenderer mr;
        TextMesh tm;
        hog_text_ontable_class sc;

        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // Lists are created on the first call and emptied on later calls.
        if (ListClickHogObj == null)
        {
            ListClickHogObj = new List<GameObject>();
        }
        else if (ListClickHogObj.Count != 0)
            ListClickHogObj.RemoveRange(0, ListClickHogObj.Count);

        if (ListTextHogObj == null)
        {
            ListTextHogObj = new List<GameObject>();
        }
        else if (ListTextHogObj.Count != 0)
            ListTextHogObj.RemoveRange(0, ListTextHogObj.Count);

        visibleMaxCount = visibleAtOnce;

        int i = 0;
        // Without explicit positions, the first visibleAtOnce values of EnHogTextPos are used, in
        // the order Enum.GetValues returns them (ascending by underlying value).
        if (ArrEnumPos == null)
        {
            i = 0;
            ArrEnumPos = new object[visibleAtOnce];
            foreach (System.Enum positionEnum in System.Enum.GetValues(typeof(EnHogTextPos)))
            {
                if (i < visibleAtOnce)
                {
                    ArrEnumPos[i] = positionEnum;
                    i++;
                }
                else break;
            }//foreach
        }

        string[] DataAr = cNamesHogObjs.Split(' ');
        string[] DataFlyAr = cNamesFlyHogObjs.Split(' ');
        if (DataAr.Length == 0) return;

        PMClobalFunc.ShowUserControls(false, false, true, false);

        // Only this table's z is used: visible labels are placed 5 below it in z.
        PObj = GameObject.Find("hog_bg_table");

        i = 0;
        foreach (string DataStr in DataAr) //отправка hog_text_ontable_class
        {
            PClick = null;
            // Linear search of the scene's click objects by exact name; the first match wins.
            foreach (GameObject clickObj in ManagerHog.ListClickObjs)
            {
                if (string.Equals(DataStr, clickObj.name))
                {
                    PClick = clickObj;
                    break;
                }
            }//foreach

            if (PClick != null)
            {
                // The XML tag is looked up by the fly name, not the click name. The click object
                // is added only when that read succeeds, which keeps it paired with the label
                // added below.
                xml_processing.ReadTagFromXmlFile(En_typeXml.hogs, DataFlyAr[i]);

                if (xml_processing.GetLastXmlOperState())
                {
                    ListClickHogObj.Add(PClick); //добавить (ClickObj)

                    XmlAttributeCollection xmlNNMap = xml_processing.GetXmlTagAttributes();
                    string TextOnHog = xmlNNMap.GetNamedItem("NameOnHog").Value; //что отображаем

                    int subjId;

                    // MultipleSbj_Id is read only when the tag has more than one attribute, and
                    // int.Parse throws on a non-integer value. A result of 0 gives the object its
                    // own label.
                    if (xmlNNMap.Count > 1)
                        subjId = int.Parse(xmlNNMap.GetNamedItem("MultipleSbj_Id").Value);
                    else subjId = 0;

                    if (subjId == 0)
                    {//данный объект уникальный (отображается на отдельном TextOnHog)
                        // A unique object gets a fresh label copied from the template with SubjId
                        // 0. It is tagged Tag_hog and placed on the Interface layer.
                        PObjCopyText = GameObject.Instantiate(PObjTTemplate);
                        PObjCopyText.name = DataStr + "OnHogTable";
                        mr = PObjCopyText.GetComponent("MeshRenderer") as MeshRenderer;
                        mr.enabled = true;
                        tm = PObjCopyText.GetComponent("TextMesh") as TextMesh;
                        tm.text = TextOnHog;
                        tm.characterSize = 0.11f;
                        tm.fontStyle = FontStyle.Bold;
                        tm.color = new Color(0.35f, 1f, 0f, 1f);
                        PObjCopyText.layer = LayerMask.NameToLayer("Interface");
                        PObjCopyText.tag = "Tag_hog";

                        sc = PObjCopyText.AddComponent(typeof(hog_text_ontable_class)) as hog_text_ontable_class;

                        // text_show keeps the base text without any count, for the later rewrites
                        // in ModifyTextNameOnHiddenTable.
                        sc.text_show = TextOnHog; //для перерисовки (когда появится)
                        sc.SubjId = subjId; //для перерисовки (когда появится)
                        /* линкуем объекты */
                        ListTextHogObj.Add(PObjCopyText); //отослать (text)
                        // The label is also registered in ListBufHogObjs, the same list that holds
                        // the crosses and gates.
                        ManagerGlobaLFunc.ListBufHogObjs.Add(PObjCopyText);
                        /* --- задать - установить позиции, которые будут отображаться в этом месте --- */
                        if (i < visibleAtOnce)
                        {
                            // Only a name whose index is below visibleAtOnce takes a grid slot
                            // from ArrEnumPos[i]; later labels are created inactive. For example,
                            // right_middle_down is column 2, row 2: x = -2.259968 + 2 * 2.259968 =
                            // 2.259968 and y = -2.689024 + 2 * -0.279312 = -3.247648.
                            Vector3 v3Pos = Vector3.zero;
                            v3Pos.z = PObj.transform.position.z - 5f;
                            // Each ArrEnumPos entry must be a boxed EnHogTextPos for this cast to
                            // succeed.
                            switch ((EnHogTextPos)ArrEnumPos[i])
                            {
                                case EnHogTextPos.left_top:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                    break;
                                case EnHogTextPos.left_middle_up:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.left_middle_down:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 2;
                                    break;
                                case EnHogTextPos.left_bottom:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 3;
                                    break;

                                case EnHogTextPos.middle_top:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                    break;
                                case EnHogTextPos.middle_middle_up:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.middle_middle_down:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 2;
                                    break;
                                case EnHogTextPos.middle_bottom:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 3;
                                    break;

                                case EnHogTextPos.right_top:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                    break;
                                case EnHogTextPos.right_middle_up:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.right_middle_down:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 2;
                                    break;
                                case EnHogTextPos.right_bottom:
                                    v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                    v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 3;
                                    break;
                            }//switch
                            PObjCopyText.transform.position = v3Pos;
                        }
                        else
                        {
                            // Hidden labels still count in the lists and still get an index-paired
                            // click object.
                            PObjCopyText.SetActive(false);
                        }
                    }
                    //multiple_subject_id if END
                    else
                    {
                        // Objects with the same nonzero MultipleSbj_Id share one label. The first
                        // creates it; each later one raises countWaiting and rewrites the text as
                        // "NameOnHog x countWaiting". Labels with SubjId 0 never match here, since
                        // subjId is nonzero.
                        bool add_success = false;
                        hog_text_ontable_class hogtextscript;
                        foreach (GameObject tempObj in ListTextHogObj)
                        {
                            hogtextscript = tempObj.GetComponent<hog_text_ontable_class>();
                            if (hogtextscript.SubjId == subjId)
                            {
                                hogtextscript.countWaiting++;
                                tempObj.GetComponent<TextMesh>().text = TextOnHog + " x " + hogtextscript.countWaiting.ToString();

                                // The shared label is appended again, so ListTextHogObj keeps one
                                // entry per click object while several entries point to the same
                                // GameObject.
                                ListTextHogObj.Add(tempObj); //ссылаемся на уже имеющийся текстовый объект
                                add_success = true;
                                break;
                            }//if 
                        }
                        if (!add_success)
                        {
                            // The first object of a group builds its label like a unique one, but
                            // does not set the Tag_hog tag.
                            PObjCopyText = GameObject.Instantiate(PObjTTemplate);
                            PObjCopyText.name = DataStr + "OnHogTable";
                            mr = PObjCopyText.GetComponent("MeshRenderer") as MeshRenderer;
                            mr.enabled = true;
                            tm = PObjCopyText.GetComponent("TextMesh") as TextMesh;
                            tm.text = TextOnHog;
                            tm.characterSize = 0.11f;
                            tm.fontStyle = FontStyle.Bold;
                            tm.color = new Color(0.35f, 1f, 0f, 1f);
                            PObjCopyText.layer = LayerMask.NameToLayer("Interface");

                            sc = PObjCopyText.AddComponent(typeof(hog_text_ontable_class)) as hog_text_ontable_class;
                            sc.SubjId = subjId; //для перерисовки (когда появится)
                            sc.text_show = TextOnHog; //для перерисовки (когда появится)
                            /* линкуем объекты */
                            ListTextHogObj.Add(PObjCopyText); //отослать (text)
                            ManagerGlobaLFunc.ListBufHogObjs.Add(PObjCopyText);
                            /* --- задать - установить позиции, которые будут отображаться в этом месте --- */
                            if (i < visibleAtOnce)
                            {
                                Vector3 v3Pos = Vector3.zero;
                                v3Pos.z = PObj.transform.position.z - 5f;
                                switch ((EnHogTextPos)ArrEnumPos[i])
                                {
                                    case EnHogTextPos.left_top:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                        break;
                                    case EnHogTextPos.left_middle_up:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.left_middle_down:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 2;
                                        break;
                                    case EnHogTextPos.left_bottom:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 3;
                                        break;

                                    case EnHogTextPos.middle_top:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                        break;
                                    case EnHogTextPos.middle_middle_up:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.middle_middle_down:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 2;
                                        break;
                                    case EnHogTextPos.middle_bottom:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 3;
                                        break;

                                    case EnHogTextPos.right_top:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                        break;
                                    case EnHogTextPos.right_middle_up:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.right_middle_down:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 2;
                                        break;
                                    case EnHogTextPos.right_bottom:
                                        v3Pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table * 2;
                                        v3Pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table * 3;
                                        break;
                                }//switch
                                PObjCopyText.transform.position = v3Pos;
                            }
                            else
                            {
                                PObjCopyText.SetActive(false);
                            }
                        }//if (!add_success)... 
                    }//else... 
                } //if(xml_processing... 
            }//
            i++;
        }//foreach

        //collider vs collider
        for (i = 0; i < ListTextHogObj.Count - 1; i++)
        {
            // Every pair of label Collider2D components is set to ignore the other, so labels
            // never collide among themselves. Each label needs a Collider2D here.
            for (int j = i + 1; j < ListTextHogObj.Count; j++)
            {
                Physics2D.IgnoreCollision(ListTextHogObj[i].GetComponent<Collider2D>(), ListTextHogObj[j].GetComponent<Collider2D>());
            }
        }

        PMClobalFunc.ShowUserControls(false, false, false, false);
    }//Open...

    /// <summary>
    /// True only when the object is on the table and its label lies under no active gate. All three
    /// gate sprites are tested with the label moved to gate 1's z. The first gate whose bounds hold
    /// the label ends the checks with false.
    /// </summary>
    public override bool IsAssociatedObjectOnHogTable(GameObject gClickObj)
    {
        bool associated_res = false;

        predicClickObj = gClickObj;
        int index = ListClickHogObj.FindIndex(predicateFindClickIndex);

        if (index >= 0)
        {
            associated_res = true;
            Vector3 posTextObj = ListTextHogObj[index].transform.position;
            posTextObj.z = ManagerHog.PGate1Close.transform.position.z; //равнивание по z для корректной работы (Contains)

            if (ManagerHog.PGate1Close.activeSelf)
            {
                if (ManagerHog.spRendGate1.bounds.Contains(posTextObj))
                {
                    associated_res = false;
                }
            }
            if (associated_res == true)
            {
                if (ManagerHog.PGate2Close.activeSelf)
                {
                    if (ManagerHog.spRendGate2.bounds.Contains(posTextObj))
                    {
                        associated_res = false;
                    }
                }
                if (associated_res == true)
                {
                    if (ManagerHog.PGate3Close.activeSelf)
                    {
                        if (ManagerHog.spRendGate3.bounds.Contains(posTextObj))
                        {
                            associated_res = false;
                        }
                    }
                }
            }
        }//index..
        else
            associated_res = false;

        return associated_res;
    }

    public override List<GameObject> GetNotFoundedHogObjs()
    {
        List<GameObject> listGameObjectsRes = null;

        // Each click object is tested separately, so a grouped label yields one entry for each of
        // its still-findable objects.
        if (ListClickHogObj.Count != 0)
        {
            foreach (GameObject item in ListClickHogObj)
            {
                // Findable means on the table with an uncovered label, active, and with its
                // PolygonCollider2D enabled. A collider disabled in FlyToHogTable removes the
                // object.
                if (IsAssociatedObjectOnHogTable(item)
                    && item.activeSelf
                    && (item.GetComponent<PolygonCollider2D>().enabled))
                {
                    if (listGameObjectsRes == null)
                    {
                        listGameObjectsRes = new List<GameObject>();
                    }
                    listGameObjectsRes.Add(item);
                }
            }//foreach
        }

        // Null, not an empty list, when nothing qualifies, so callers must check for null.
        return listGameObjectsRes;
    }
}
