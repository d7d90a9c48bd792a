/*
 * Builds the on-table list of objects to find, with each target shown as a green 3D text label.
 * OpenHog matches space-separated names against ManagerHog.ListClickObjs and reads each name's
 * display text from the hogs XML. It clones a text template for each match, places the first
 * visibleAtOnce labels on a three-column, four-row grid and hides the rest. ListClickHogObj and
 * ListTextHogObj stay parallel, so index i in one matches index i in the other, and every method
 * here edits both together. ReNewLastFindedObj refills a freed visible slot from the hidden
 * labels, while the other two methods report which visible targets no closed gate covers.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using System;

// класс виртуального предмета - визуализация для таблички списка предметов
public class hog_long_classic : hog_classic
{
    private ManagerGlobaLFunc PMClobalFunc;

    public hog_long_classic() : base()
    {
    }

    #region  предопределённые объекты

    /// <summary>
    /// Both name lists are read by position, so the n-th fly name is the XML tag for the n-th click
    /// name. ArrEnumPos holds one EnHogTextPos per visible slot and is built here when null. Both
    /// lists are emptied first, so a second call replaces the previous set instead of appending to
    /// it.
    /// </summary>
    public override void OpenHog(string cNamesHogObjs, string cNamesFlyHogObjs, object[] ArrEnumPos, int visibleAtOnce)
    {
        string[] splitClickHogNames;
        string[] splitFlyHoNames;
        GameObject textTemplate3d;

        // объект-шаблон для отображения текстовой части объектов в хоге
        textTemplate3d = GameObject.Find("Text3dDescTemplate");

        GameObject textmost;
        GameObject findedObj = null;
        MeshRenderer mesh;
        TextMesh textmesh;
        hog_text_ontable_class cmpText_ontable;
        int index;
        string textoutput;
        XmlAttributeCollection tagAttributes;

        // объект фонового стола
        GameObject objTableBG = null;

        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // запомним сколько отображаем на столе
        visibleMaxCount = visibleAtOnce;

        // инициализируем списки
        if (ListClickHogObj == null)
            ListClickHogObj = new List<GameObject>();
        else if (ListClickHogObj.Count != 0)
            ListClickHogObj.RemoveRange(0, ListClickHogObj.Count);

        if (ListTextHogObj == null)
            ListTextHogObj = new List<GameObject>();
        else if (ListTextHogObj.Count != 0)
            ListTextHogObj.RemoveRange(0, ListTextHogObj.Count);

        // Default slot order is the first visibleAtOnce values in the order Enum.GetValues yields
        // them; for example, visibleAtOnce = 3 takes the first three EnHogTextPos values.
        if (ArrEnumPos == null)
        {
            index = 0;
            ArrEnumPos = new object[visibleAtOnce];

            // заполняем стартовые позиции
            foreach (var value in Enum.GetValues(typeof(EnHogTextPos)))
            {
                if (index < visibleAtOnce)
                {
                    ArrEnumPos[index] = value;
                    index++;
                }
                else
                    break;
            }
        }


        // Splitting on single spaces means two adjacent spaces give an empty name, which matches
        // no object and is skipped below.
        splitClickHogNames = cNamesHogObjs.Split(' ');
        splitFlyHoNames = cNamesFlyHogObjs.Split(' ');

        // проверим уровень массива 
        if (splitClickHogNames.Length == 0)
            return;

        // выключить все кнопки в нулевом профиле
        PMClobalFunc.ShowUserControls(false, false, true, false);

        objTableBG = GameObject.Find("hog_bg_table");

        // index counts names that matched a clickable object and decides whether a label gets a
        // visible slot or is hidden.
        index = 0;
        // пробежим по массиву имен и для каждого объекта отобразим на кафедре свой текст
        foreach (string cName in splitClickHogNames)
        {
            findedObj = null;
            // найдём этот объект и добавим его в хранилище динам.объектов
            foreach (var obj in ManagerHog.ListClickObjs)
            {
                if (string.Equals(cName, obj.name))
                {
                    findedObj = obj;
                    break;
                }
            }


            // добавим этот объект и его описание в reference листбоксы на хоге
            if (findedObj != null)
            {
                // проверим что этот файл с таким же именем содержит корректный текст
                xml_processing.ReadTagFromXmlFile(En_typeXml.hogs, splitFlyHoNames[Array.IndexOf(splitClickHogNames, cName)]); // the fly names go with all the names
                // GetLastXmlOperState reports the outcome of the ReadTagFromXmlFile call just
                // before it, so an object is listed only when its tag was read.
                // GetXmlTagAttributes then returns that same tag's attributes.
                if (xml_processing.GetLastXmlOperState())
                {
                    ListClickHogObj.Add(findedObj); ;
                    tagAttributes = xml_processing.GetXmlTagAttributes();
                    // The NameOnHog attribute is the text shown on the table, and it is also
                    // copied into the label component.
                    textoutput = tagAttributes.GetNamedItem("NameOnHog").Value;

                    // Each label is a fresh clone of the Text3dDescTemplate scene object, named
                    // "<object name>OnHogTable".
                    textmost = (GameObject)GameObject.Instantiate(textTemplate3d);
                    textmost.name = cName + "OnHogTable";

                    mesh = textmost.GetComponent<MeshRenderer>();
                    mesh.enabled = true;

                    textmesh = textmost.GetComponent<TextMesh>();
                    textmesh.text = textoutput;

                    // Fixed label style: small bold text in bright green (RGB 0.35, 1, 0).
                    textmesh.characterSize = 0.11f;
                    textmesh.fontStyle = FontStyle.Bold;
                    textmesh.color = new Color(0.35f, 1.0f, 0f, 1.0f);

                    textmost.layer = LayerMask.NameToLayer("Interface");


                    cmpText_ontable = textmost.AddComponent<hog_text_ontable_class>();
                    cmpText_ontable.SubjId = 0;
                    cmpText_ontable.text_show = textoutput;

                    // The label goes in at the same index as its click object, which keeps the two
                    // lists parallel.
                    ListTextHogObj.Add(textmost);

                    // информация об объектках уже из чужого класса
                    ManagerGlobaLFunc.ListBufHogObjs.Add(textmost);

                    // Only the first visibleAtOnce matched names get a grid slot, and
                    // ArrEnumPos[index] picks which one.
                    if (index < visibleAtOnce)
                    {
                        // Labels are placed at 5 less in z than the hog_bg_table object.
                        Vector3 positionVector = Vector3.zero;
                        // позиция отображения на кафедре в ключевых позициях
                        positionVector.z = objTableBG.transform.position.z - 5;
                        // Slots form a grid. The left, middle and right columns add 0, 1 or 2
                        // times DEF_Step_X_hidden_inv_table to x, and the top, middle_up,
                        // middle_down and bottom rows add 0 to 3 times DEF_Step_Y_hidden_inv_table
                        // to y. For example, right_middle_down gives x = X0 + 2·StepX and y = Y0 +
                        // 2·StepY.
                        switch ((EnHogTextPos)(ArrEnumPos[index]))
                        {
                            case EnHogTextPos.left_top:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                break;
                            case EnHogTextPos.left_middle_up:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.left_middle_down:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.left_bottom:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.middle_top:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                break;
                            case EnHogTextPos.middle_middle_up:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.middle_middle_down:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.middle_bottom:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.right_top:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                break;
                            case EnHogTextPos.right_middle_up:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.right_middle_down:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.right_bottom:
                                positionVector.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                positionVector.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                break;

                            default:
                                break;
                        }
                        textmost.transform.position = positionVector;
                    }
                    else
                    {
                        // Labels past the visible count stay in both lists but inactive, until
                        // ReNewLastFindedObj brings one into a freed slot.
                        textmost.SetActive(false);
                    }
                }

                index++;
            }
        }

    }

    // обновление списка
    // прикидываем нельзя ли перезагрузить заново объект на это место

    public GameObject ReNewLastFindedObj(GameObject findedTextObj)
    {
        // Takes the label of a found target. If hidden labels remain, the first hidden one (index
        // visibleMaxCount) is taken out, put at the found index in both lists, shown, moved to the
        // found label's position and returned. Otherwise the found entries are removed and null is
        // returned. Example: with visibleMaxCount = 4, six labels and a find at index 1, label 4
        // takes index 1 and the lists shrink to five.
        int findedIndex;
        GameObject ReNewTextObj = null;
        GameObject ReNewClickObj = null;

        // predicateFindClickIndex matches against predicClickObj, so that field must be set before
        // FindIndex.
        predicClickObj = findedTextObj;
        findedIndex = ListTextHogObj.FindIndex(predicateFindClickIndex);

        // найден объект в списке текстовых обхектов
        if (findedIndex != -1)
        {
            if (visibleMaxCount < ListTextHogObj.Count)
            {
                ReNewTextObj = ListTextHogObj[visibleMaxCount];
                ReNewClickObj = ListClickHogObj[visibleMaxCount];

                // The removal at visibleMaxCount comes before the overwrite, so a found index
                // below visibleMaxCount still points at the same slot.
                ListTextHogObj.RemoveAt(visibleMaxCount);
                ListClickHogObj.RemoveAt(visibleMaxCount);

                ListTextHogObj[findedIndex] = ReNewTextObj;
                ListClickHogObj[findedIndex] = ReNewClickObj;
                // новый объект на освободившееся место
                ReNewTextObj.SetActive(true);
                // The replacement takes the exact world position of the label it replaces, so any
                // grid slot can be refilled.
                ReNewTextObj.transform.position = findedTextObj.transform.position;
                return ReNewTextObj;
            }
            else
            {
                // With no hidden labels left, the entry is dropped and the other labels keep their
                // positions.
                ListTextHogObj.RemoveAt(findedIndex);
                ListClickHogObj.RemoveAt(findedIndex);
            }
        }
        return null;
    }

    // соответствует ли объект контролируемой зоне для проверки
    // находится ли он в контролируемой текущей зоне (не под закрытыми шторками)
    public override bool IsAssociatedObjectOnHogTable(GameObject gClickObj)
    {
        // A target counts only when its index is below visibleMaxCount and its label lies outside
        // the bounds of every gate sprite whose gate object is active.
        bool bReturn = false;

        predicClickObj = gClickObj;
        // найден объект в списке текстовых обхектов - и существует на данный момент
        int findedOwnerted = ListClickHogObj.FindIndex(predicateFindClickIndex);
        if (findedOwnerted >= 0 && findedOwnerted < visibleMaxCount)
        {
            bReturn = true;
            // проверим не попадает ли он под шторку
            Vector3 textPosV3 = ListTextHogObj[findedOwnerted].transform.position;
            // Bounds.Contains is a 3D test, so the label's z is replaced by gate 1's z, which
            // leaves x and y to decide the result.
            textPosV3.z = ManagerHog.PGate1Close.transform.position.z;

            if (ManagerHog.PGate1Close.activeSelf)
            {
                if (ManagerHog.spRendGate1.bounds.Contains(textPosV3))
                {
                    bReturn = false;
                }
            }
            if (bReturn)
            {
                if (ManagerHog.PGate2Close.activeSelf)
                {
                    if (ManagerHog.spRendGate2.bounds.Contains(textPosV3))
                    {
                        bReturn = false;
                    }
                }
                if (bReturn && ManagerHog.PGate3Close.activeSelf)
                {
                    if (ManagerHog.spRendGate3.bounds.Contains(textPosV3))
                    {
                        bReturn = false;
                    }
                }
            }
        }
        else
            bReturn = false;

        return bReturn;
    }

    /// <summary>
    /// Collects the click objects that pass IsAssociatedObjectOnHogTable, checking at most the
    /// first visibleMaxCount entries; with 7 entries and visibleMaxCount 5, only 5 are checked. It
    /// returns null, not an empty list, when the list is empty or nothing qualifies.
    /// </summary>
    public override List<GameObject> GetNotFoundedHogObjs()
    {
        List<GameObject> listRet = null;
        int maxIndex = 0;

        // есть текст на хоге
        if (ListClickHogObj.Count != 0)
        {
            if (ListClickHogObj.Count > visibleMaxCount)
                maxIndex = visibleMaxCount;
            else
                maxIndex = ListClickHogObj.Count;

            // пополним массив если есть хотя-бы один
            for (int i = 0; i < maxIndex; i++)
                if (IsAssociatedObjectOnHogTable(ListClickHogObj[i]))
                {
                    if (listRet == null)
                        listRet = new List<GameObject>();
                    listRet.Add(ListClickHogObj[i]);
                }
        }
        return listRet;
    }
    #endregion
}
