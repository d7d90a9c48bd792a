using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Static inventory state. InitInventory must run first, because the lists stay null until it does.
/// Slot i in ListInventoryObj is also index i in ArrayOfPlusOpt.
/// </summary>
public static class InventoryGlobFuncClass
{
    /// <summary>
    /// Centre of slot 0. Slot i sits at x = -2.58 + i * 0.71, so slot 3 is at x = -0.45. Items are
    /// lifted by half their height so their bottoms line up at y = -3.59.
    /// </summary>
    private static readonly Vector3 leftPosInventObj = new Vector3(-2.58f, -3.59f, 19f);
    private static readonly float DEF_width_between_objects = 0.71f;
    /// <summary>
    /// Only nine plus markers exist, so any slot index used to reach ArrayOfPlusOpt must stay below
    /// 9.
    /// </summary>
    private static readonly int DEF_maxcount_inv_objects = 9;

    private static List<GameObject> ListInventoryObj;
    private static List<GameObject> ListFlyingInventObj;

    private static ManagerGlobaLFunc PMClobalFunc;

    public static GameObject ParticleClickOnInvObj;
    public static GameObject ParticleStopOnInvObj;
    public static GameObject ParticleOpenDetailsPlan;
  	public static GameObject CrossTextClassicHog;
    public static GameObject AnimObjFlyPlus;
    public static GameObject AnimObjOpenDetailPlanBottom;
    public static GameObject AnimObjOpenDetailPlanUp;
    public static GameObject AnimObjOpenDetailPlanLeft;
    public static GameObject AnimObjOpenDetailPlanRight;

    private static GameObject[] ArrayOfPlusOpt;

    public static List<GameObject> ListDetailOpenedPlanObjs; // список объектов составляющих открытую детальку (+-)
    public static GameObject PBg_DetailPlus_plan;

    public static bool F_DetailPlanOpened = false;
    public static bool F_DetailPlanOpening = false;

    private static List<GameObject> ListAllDetailPlanInvObjsOnScene; //  список всех объектов детальных планов существующих на сцене (нужен для того чтобы определять имена объектов, которые входят в открытую деть.план. и отображать их. 

    //перечень различных полезных ссылок:
    private static btn_map_inv_class Pbtn_map_inv_class;


    // Функция инициализации всяческих нужных фишек по инвентарю
    public static void InitInventory(ManagerGlobaLFunc pInstance)
    {
        PMClobalFunc = pInstance;
        ListInventoryObj = new List<GameObject>();
        ListFlyingInventObj = new List<GameObject>();
        // Every open rebuilds this list with the background first, followed by the plan objects
        // named for the item.
        ListDetailOpenedPlanObjs = new List<GameObject>();	// очищать при каждом открытии. кроме первого элемента, т.е. при открытии очищать, начиная со второго. В него будут входить только объекты, чьи имена получены из атрибутов.
        ListAllDetailPlanInvObjsOnScene = new List<GameObject>();

        // GameObject.Find only returns active objects, and each one is deactivated straight after.
        // A second InitInventory call would therefore get null here and throw on SetActive.
        ParticleClickOnInvObj = GameObject.Find("PfParticleClickOnInvObj");
        UnityEngine.Object.DontDestroyOnLoad(ParticleClickOnInvObj);
        ParticleClickOnInvObj.SetActive(false);

        ParticleStopOnInvObj = GameObject.Find("PfParticleStopInvObj");
        UnityEngine.Object.DontDestroyOnLoad(ParticleStopOnInvObj);
        ParticleStopOnInvObj.SetActive(false);

        ParticleOpenDetailsPlan = GameObject.Find("PfParticleOpenPlusPlan");
        UnityEngine.Object.DontDestroyOnLoad(ParticleOpenDetailsPlan);
        ParticleOpenDetailsPlan.SetActive(false);

        CrossTextClassicHog = GameObject.Find("cross_text_classic_hog"); //префаб объекта крест "закрыть диалоговое окно" который есть при вызове любого разговора или подсказки с техом.свиньи
        UnityEngine.Object.DontDestroyOnLoad(CrossTextClassicHog);
        CrossTextClassicHog.SetActive(false);

        AnimObjFlyPlus = GameObject.Find("PlusFlyParticle_inv_anim");
        UnityEngine.Object.DontDestroyOnLoad(AnimObjFlyPlus);
        AnimObjFlyPlus.SetActive(false);

        AnimObjOpenDetailPlanBottom = GameObject.Find("PlusOpenPlan_inv_anim_bottom");
        UnityEngine.Object.DontDestroyOnLoad(AnimObjOpenDetailPlanBottom);
        AnimObjOpenDetailPlanBottom.SetActive(false);

        AnimObjOpenDetailPlanUp = GameObject.Find("PlusOpenPlan_inv_anim_up");
        UnityEngine.Object.DontDestroyOnLoad(AnimObjOpenDetailPlanUp);
        AnimObjOpenDetailPlanUp.SetActive(false);
        AnimObjOpenDetailPlanLeft = GameObject.Find("PlusOpenPlan_inv_anim_left");
        UnityEngine.Object.DontDestroyOnLoad(AnimObjOpenDetailPlanLeft);
        AnimObjOpenDetailPlanLeft.SetActive(false);
        AnimObjOpenDetailPlanRight = GameObject.Find("PlusOpenPlan_inv_anim_right");
        UnityEngine.Object.DontDestroyOnLoad(AnimObjOpenDetailPlanRight);
        AnimObjOpenDetailPlanRight.SetActive(false);

        ArrayOfPlusOpt = new GameObject [DEF_maxcount_inv_objects];
        string strTmp;
        // Scene names are 1-based ("PlusOption1_inv" to "PlusOption9_inv") and are stored 0-based,
        // so marker k belongs to slot k.
        for (int i = 1; i <= DEF_maxcount_inv_objects; i++)
        {
            strTmp = "PlusOption" + i.ToString() + "_inv";
            ArrayOfPlusOpt[i - 1] = GameObject.Find(strTmp);
            UnityEngine.Object.DontDestroyOnLoad(ArrayOfPlusOpt[i - 1]);
            ManagerGlobaLFunc.ListBufInventoryObjs.Add(ArrayOfPlusOpt[i - 1]);
            ArrayOfPlusOpt[i - 1].SetActive(false);
        }

        // контроллер окна детального плана
        PBg_DetailPlus_plan = GameObject.Find("bg_DetailPlus_plan");
        UnityEngine.Object.DontDestroyOnLoad(PBg_DetailPlus_plan);
        PBg_DetailPlus_plan.SetActive(false);

        // добавление фиксированного объекта в коллекцию объектов детального плана
        ListAllDetailPlanInvObjsOnScene.Add(PBg_DetailPlus_plan);
    } // end of InitInventory

    public static void SetReferenceBtnMap(GameObject gObj)
    {
        // Null when the object has no btn_map_inv_class; SetBtnMapAndSkipHog then does nothing.
        Pbtn_map_inv_class = gObj.GetComponent<btn_map_inv_class>();
    }

    public static void SetBtnMapAndSkipHog(bool asSkipHog)
    {
        if (Pbtn_map_inv_class != null)
        {
            Pbtn_map_inv_class.SetBtnOperateAsSkipHog(asSkipHog);
        }
    }


    // Функция инициирует перелет объекта в инвентарь
    // @objName - имя для XML и для создаваемого объекта
    // @imageName - имя текстуры картинки из папки InventoryItems
    // @startPos - если z=-100, то полет осуществляется из мышки, иначе из заданного кординат
    public static void FlyToInventory(string objName, string imageName, Vector3 startPos)
    {
        // загружаем картинку, если есть
        Sprite spr;
        string pathToTexture = @"Images/InventoryItems/" + imageName;
        spr = Resources.Load(pathToTexture, typeof(Sprite)) as Sprite;
        // A missing sprite or XML tag returns before anything is created or locked.
        if ((spr == null))
        {
            return;
        }

        xml_processing.ReadTagFromXmlFile(En_typeXml.inventory, objName);
        if (!xml_processing.GetLastXmlOperState())
        {
            return;
        }

        // Called before the new object joins ListInventoryObj, so only the items already there are
        // locked.
        LockAllInventoryObjects(); // Здесь и заблочим все инвентарные объекты, чтобы полет одного не мешал другим

        GameObject obj_inv;
        obj_inv = new GameObject();
        UnityEngine.Object.DontDestroyOnLoad(obj_inv);
        inventory_obj_class pscript_obj_inv;
        pscript_obj_inv = obj_inv.AddComponent<inventory_obj_class>();

        obj_inv.name = objName;
        SpriteRenderer sr = obj_inv.AddComponent<SpriteRenderer>();
        sr.sprite = spr;

        // A z of exactly -100 is the marker for "start at the mouse"; any other z is used as the
        // start position.
        if (startPos.z != -100f)
        {
            obj_inv.transform.position = startPos;
        }
        else
        {
            Vector3 mousePos = Input.mousePosition; // получаем координаты мыши
            Vector3 startPos_ = Camera.main.ScreenToWorldPoint(mousePos); // перевод на координаты игрового поля
            // Same depth as the inventory row (leftPosInventObj.z).
            startPos_.z = 19f;
            obj_inv.transform.position = startPos_;
        }

        XmlAttributeCollection attributes = xml_processing.GetXmlTagAttributes();

        Vector3 targetPos;
        float halfYObj = obj_inv.GetComponent<SpriteRenderer>().bounds.size.y / 2;
        // Only 1 attribute (description) or 4 (description, multiple description, wait count,
        // subject id) are handled. With 1 the item always takes a new slot.
        if (attributes.Count == 1)
        {
            // Computed before the add, so the new item gets index Count. With 3 items that gives x
            // = -0.45.
            targetPos = GetPositionInInventoryForNewInvObj(0, halfYObj);
            // Must be flying before the add, so a later item with the same subject id targets this
            // one's targetPosition rather than its mid-flight transform.
            ListFlyingInventObj.Add(obj_inv); // обязательно до добавления в инвентарь
            ListInventoryObj.Add(obj_inv);
            obj_inv.tag = "Tag_inventory";

            InvObjSaveClass pclassInvObjSave = new InvObjSaveClass();
            pscript_obj_inv.pclassInvObjSave = pclassInvObjSave;
            ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Add(pclassInvObjSave);
            pclassInvObjSave.name = objName;
            pclassInvObjSave.textureName = imageName;
            pclassInvObjSave.count = 1; // это стандартный объект инвентаря
            ManagerSound.PlaySound("take_inv", 2); // звук при полете объекта в инвентарь

            pscript_obj_inv.StartFlyToInventory(attributes[0].Value, null, 1, 0, targetPos);// для стандартных объектов инвентаря 
        }
        else if (attributes.Count == 4)
        {
            // When an item with this subject id is already held, this returns that item's
            // position, so the new copy flies onto it.
            targetPos = GetPositionInInventoryForNewInvObj(int.Parse(attributes[3].Value), halfYObj);
            ListFlyingInventObj.Add(obj_inv); // обязательно до добавления в инвентарь
            GameObject objSql = GetObjectWithSameIDInInventory(int.Parse(attributes[3].Value), obj_inv);
            // The first copy of a subject id gets its own slot and save record. Later copies only
            // raise the existing record's count and are never added to ListInventoryObj.
            if (objSql == null)
            {
                ListInventoryObj.Add(obj_inv);

                //здесь создаем класс для сохранения инвентарного объекта
                InvObjSaveClass pclassInvObjSave = new InvObjSaveClass();
                pscript_obj_inv.pclassInvObjSave = pclassInvObjSave;
                ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Add(pclassInvObjSave);
                pclassInvObjSave.name = objName;
                pclassInvObjSave.textureName = imageName;
                pclassInvObjSave.count = 1;
                pclassInvObjSave.plusOption = false;
            }
            else
            {
                inventory_obj_class objInvClass = objSql.GetComponent<inventory_obj_class>();
                objInvClass.pclassInvObjSave.count += 1;
            }
            ManagerSound.PlaySound("take_inv", 2); // звук при полете объекта в инвентарь

            // int.Parse throws on a non-numeric wait count or subject id.
            pscript_obj_inv.StartFlyToInventory(attributes[0].Value, attributes[1].Value, int.Parse(attributes[2].Value), int.Parse(attributes[3].Value), targetPos);
        }
    } // end of FlyToInventory


    // Функция возвращает координаты для объекта, subjId - идентификатор предмета
    public static Vector3 GetPositionInInventoryForNewInvObj(int subjId, float halfY)
    {
        // Vector3 is a struct, so this is a copy and leftPosInventObj is left unchanged.
        Vector3 targetPos = leftPosInventObj;

        // ищем объект с таким же субъект-идентификатором
        if (subjId != 0)
        {
            // The first match wins.
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.GetComponent<inventory_obj_class>().GetSubjectId() == subjId)
                {
                    // если уже объект летит, то возвращаем его целевые координаты, иначе его текущие
                    if (isObjectFlying(goIt))
                    {
                        return goIt.GetComponent<inventory_obj_class>().targetPosition;
                    }
                    else
                    {
                        return goIt.transform.position;
                    }
                }
            } // end of foerach
        }

        // Next free slot. With 2 items and halfY 0.3 this gives (-1.16, -3.29, 19).
        targetPos.x += (ListInventoryObj.Count * DEF_width_between_objects);
        targetPos.y += halfY;
        return targetPos;
    } // end of GetPositionInInventoryForNewInvObj


    // Функция возвращает объект с таким же субъект-индентификатором из списка инвентарных объектов 
    public static GameObject GetObjectWithSameIDInInventory(int subjId, GameObject sourceObj)
    {
        // ищем объект с таким же субъект-идентификатором
        if (subjId != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                // The source object is skipped so an item never matches itself.
                if (goIt.GetComponent<inventory_obj_class>().GetSubjectId() == subjId &&
                    !object.Equals(goIt, sourceObj))
                {
                    return goIt;
                }
            } // end of foerach
        }
        return null;
    } // end of GetObjectWithSameIDInInventory


    // Функиця возвращает объект, если что-то в едином формате найдется (либо по uid, либо по имени)
    public static GameObject IfObjectInInventory(string nameSrcObj, int subId)
    {
        // Name is searched first, then subject id. Pass "" to search by id only; null throws on
        // Length.
        if (nameSrcObj.Length != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.name == nameSrcObj)
                {
                    return goIt;
                }
            }
        }

        if (subId != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.GetComponent<inventory_obj_class>().GetSubjectId() == subId)
                {
                    return goIt;
                }
            }
        }
        return null;
    } // end of IfObjectInInventory


    // Функция возвращает индекс объекта в инвентар (отсчет с 0). Если не найден, то (-1)
    public static int GetIndexPositionInInventory(string nameSrcObj, int subId)
    {
        int numInv = 0;

        if (nameSrcObj.Length != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.name == nameSrcObj)
                {
                    return numInv;
                }
                numInv++;
            }
        }

        // Reset because the name loop may have counted through the whole list.
        numInv = 0;
        if (subId != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.GetComponent<inventory_obj_class>().GetSubjectId() == subId)
                {
                    return numInv;
                }
                numInv++;
            }
        }
        return -1;
    } // end of GetIdexPositionInInventory


    // Функция инкрементирует счетчик для объекта в инвентаре
    public static void IncCountObjWithSubjectId(GameObject sObj)
    {
        if (sObj == null)
        {
            return;
        }
        inventory_obj_class pClsInvObj = sObj.GetComponent<inventory_obj_class>();
        // Capped at waitCount. The label reads "cur/wait", e.g. "2/5".
        if (pClsInvObj.waitCount > pClsInvObj.curCount)
        {
            pClsInvObj.curCount++;
        }
        // отображаем это на объекте
        pClsInvObj.objTextSubjId.GetComponent<TextMesh>().text = pClsInvObj.curCount.ToString() + "/" + pClsInvObj.waitCount.ToString();
    } // end of InvGlob: IncCountObjWithSubjectId


    public static void RemoveFromFlyingList(GameObject gObj)
    {
        ListFlyingInventObj.Remove(gObj);
    }

    //  метод проверяет находится ли данный объект в списке летающих объектов 
    public static bool isObjectFlying(GameObject sourceObj)
    {
        foreach (GameObject goIt in ListFlyingInventObj)
        {
            if (object.Equals(goIt, sourceObj))
            {
                return true;
            }
        }
        return false;
    } // end of isObjectFlying

    // метод проверяет летит ли хоть один объект, с данным subjID в инвентарь в данный момент
    public static bool isAnyFlyingObjectsWithSubjId( int id )
    {
        // Id 0 never counts as flying.
        if( id != 0 )
        {
            foreach( GameObject goIt in ListFlyingInventObj )
            {
                if( goIt.GetComponent<inventory_obj_class>().GetSubjectId() == id )
                {
                    return true;
                }
            }
        }
        return false;
    }


    public static bool isAnyObjectFlying()
    {
        return ListFlyingInventObj.Count != 0 ? true : false;
    }


    // Функция удаляет объект из инвентаря по имени или uid и возвращает удаленный объект
    // после удаления производит очистку ресурсов
    public static GameObject RemoveFromInventory(string nameRemObj, int subId)
    {
        // When several items match, the last one is returned. Items after the first match slide
        // left one slot while the search goes on.
        bool f_rem = false;// на случай если объект несколько в инвентаре, ничего не сработает
        int iter;
        GameObject goInvToRemove = null;
        iter = 0;
        if (nameRemObj.Length != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.name == nameRemObj)
                {
                    f_rem = true;
                    goInvToRemove = goIt;
                }
                else
                {
                    if (f_rem)
                    {
                        Vector3 newPos = goIt.transform.position;
                        // iter counts only the items that stay. Removing index 1 of 4 moves index
                        // 2 to iter 1, x = -1.87.
                        newPos.x = leftPosInventObj.x + iter * DEF_width_between_objects;
                        goIt.GetComponent<inventory_obj_class>().MoveInvObjInsideInventory(newPos);
                    }
                    iter++;
                } // end of else
            } // end of foreach
        } // end of nameRemObj.Lenght

        if (subId != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.GetComponent<inventory_obj_class>().GetSubjectId() == subId)
                {
                    f_rem = true;
                    goInvToRemove = goIt;
                }
                else
                {
                    if (f_rem)
                    {
                        Vector3 newPos = goIt.transform.position;
                        newPos.x = leftPosInventObj.x + iter * DEF_width_between_objects;
                        goIt.GetComponent<inventory_obj_class>().MoveInvObjInsideInventory(newPos);
                    }
                    iter++;
                } // end of else
            } // end of foreach
        } // end of subId != 0

        if (goInvToRemove != null)
        {
            // после удаления объекта из инвентаря смещаем объекты дальше инвентаря на одну позицию к началу
            // делать это значит еще в момент поиска объекта
            ListInventoryObj.Remove(goInvToRemove);
            // Markers are re-synced to the shifted slots from each item's saved plusOption.
            // Markers past the new Count are hidden.
            for (int i = 0; i < DEF_maxcount_inv_objects; i++) { ArrayOfPlusOpt[i].SetActive(i < ListInventoryObj.Count && ListInventoryObj[i].GetComponent<inventory_obj_class>().pclassInvObjSave.plusOption); } // the "+" markers follow their items
            inventory_obj_class pScrInvObj = goInvToRemove.GetComponent<inventory_obj_class>();
            // Only references are dropped here; the object is returned to the caller rather than
            // destroyed.
            ManagerGlobaLFunc.ListBufInventoryObjs.Remove(goInvToRemove);
            if (pScrInvObj.objTextSubjId != null)
            {
                ManagerGlobaLFunc.ListBufInventoryObjs.Remove(pScrInvObj.objTextSubjId);
            }

            // Removing inside the foreach is fine only because the break ends enumeration at once.
            // ReferenceEquals removes this exact record, not another with the same name.
            foreach (InvObjSaveClass icl in ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave)
            {
                if (object.ReferenceEquals(icl, pScrInvObj.pclassInvObjSave))
                {
                    ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Remove(icl);
                    break;
                }
            }

        } // end of if goRemove
        return goInvToRemove;

    } // end of RemoveFromInventory


    // Перегенерация всех объектов инветаря с учетом новых атрибутов из файла сохранения
    public static void GenerateInvObjsFromSaveFile()
    {
        // очищаем существующие объекы инвентаря 
        while (ListInventoryObj.Count != 0)
        {
            // Old items and their count labels are destroyed before rebuilding from
            // ListInvObjSave.
            GameObject gObjIt;
            gObjIt = ListInventoryObj[0];
            ListInventoryObj.RemoveAt(0);
            ManagerGlobaLFunc.ListBufInventoryObjs.Remove(gObjIt);
            UnityEngine.Object.Destroy(gObjIt.GetComponent<inventory_obj_class>().objTextSubjId);
            UnityEngine.Object.Destroy(gObjIt);
        }

        for (int i = 0; i < DEF_maxcount_inv_objects; i++) { ArrayOfPlusOpt[i].SetActive(false); }


        float halfObjHeight;
        // When the inventory is hidden, items are built lower by its full height. initial_position
        // still stores the visible spot (see the add-back below).
        if (PMClobalFunc.IsInventoryInVisibleZone())
        {
            halfObjHeight = 0;
        }
        else
        {
            halfObjHeight = PMClobalFunc.GetMaximumInventoryHeight();
        }

        StructThrowScenes ssScenes = ManagerGlobaLFunc.PStrCurThrowScenes;
        Vector3 currentRelPosInvObj;
        int iterTmp = 0;

        // перебираем все объекты инвентаря 
        foreach (InvObjSaveClass icl in ssScenes.ListInvObjSave)
        {
            Sprite spr;
            string pathToTexture = @"Images/InventoryItems/" + icl.textureName;
            spr = Resources.Load(pathToTexture, typeof(Sprite)) as Sprite;
            if (spr != null)
            {
                // обращаемся к xml за оставшимися атрибутами
                xml_processing.ReadTagFromXmlFile(En_typeXml.inventory, icl.name);
                if (!xml_processing.GetLastXmlOperState())
                {
                    // Entries with no sprite or XML tag stay saved but take no slot, because
                    // iterTmp only advances on success.
                    continue;
                }

                // создаем объект 
                GameObject gObj;
                gObj = new GameObject();

                UnityEngine.Object.DontDestroyOnLoad(gObj);
                inventory_obj_class pScrInvObj;
                pScrInvObj = gObj.AddComponent<inventory_obj_class>();

                gObj.name = icl.name;
                SpriteRenderer sr = gObj.AddComponent<SpriteRenderer>();
                sr.sprite = spr;

                // расчет позиции и смещения
                currentRelPosInvObj = leftPosInventObj;
                currentRelPosInvObj.x += iterTmp * DEF_width_between_objects;
                // y = -3.59 + half sprite height - halfObjHeight. With a 0.6-tall sprite and a
                // visible inventory this is -3.29.
                currentRelPosInvObj.y += gObj.GetComponent<SpriteRenderer>().bounds.size.y / 2 - halfObjHeight;
                gObj.transform.position = currentRelPosInvObj;
                pScrInvObj.curCount = 1;
                currentRelPosInvObj.y += halfObjHeight;
                pScrInvObj.initial_position = currentRelPosInvObj;

                button_scale_behav pscriptBsb;
                pscriptBsb = gObj.AddComponent<button_scale_behav>();
                pscriptBsb.InitMyButton(0.1f, 1.11f);

                gObj.layer = LayerMask.NameToLayer("Interface");

                ManagerGlobaLFunc.ListBufInventoryObjs.Add(gObj);
                ListInventoryObj.Add(gObj);

                pScrInvObj.pclassInvObjSave = icl; // для удобства сохранения в файл (чтобы лишний раз не искать по имени)

                // добавляем атрибуты из xml файла
                XmlAttributeCollection stAttributes = xml_processing.GetXmlTagAttributes();
                // 0 means no count marker; it is overwritten below for counted items.
                pScrInvObj.SubjId = 0;  // специальное значение, которое позволит определить, нужен ли маркер множественности предмета
                pScrInvObj.description = stAttributes[0].Value;
                if (stAttributes.Count == 4)
                {
                    GameObject gObj_tmp2 = ManagerGlobaLFunc.PGetText3dTemplateObj; // получаем дефолтный шаблон
                    pScrInvObj.objTextSubjId = (GameObject)UnityEngine.Object.Instantiate(gObj_tmp2);    //создаем на его основе копию
                    pScrInvObj.objTextSubjId.name = gObj.name + "_text_subjId";
                    pScrInvObj.objTextSubjId.GetComponent<MeshRenderer>().enabled = true;
                    pScrInvObj.objTextSubjId.GetComponent<TextMesh>().fontSize = 28;
                    pScrInvObj.objTextSubjId.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
                    UnityEngine.Object.DontDestroyOnLoad(pScrInvObj.objTextSubjId);
                    pScrInvObj.objTextSubjId.layer = LayerMask.NameToLayer("Interface");
                    ManagerGlobaLFunc.ListBufInventoryObjs.Add(pScrInvObj.objTextSubjId);
                    Vector3 objTmp = gObj.transform.position;
                    // The label sits one unit nearer in z than the item row at 19.
                    objTmp.z = 18;
                    // Moved down 3/8 of the sprite height, i.e. 1/8 above its bottom edge.
                    objTmp.y -= (3 * gObj.GetComponent<Renderer>().bounds.size.y / 8);
                    pScrInvObj.objTextSubjId.transform.position = objTmp;

                    pScrInvObj.description_mult = stAttributes[1].Value;
                    pScrInvObj.waitCount = int.Parse(stAttributes[2].Value);
                    pScrInvObj.SubjId = int.Parse(stAttributes[3].Value);
                    // The saved count is replayed through IncCountObjWithSubjectId so the label
                    // text is set too. It is capped at waitCount: count 3, wait 5 shows "3/5".
                    pScrInvObj.curCount = 0;
                    while (pScrInvObj.curCount < icl.count && pScrInvObj.curCount < pScrInvObj.waitCount)
                    {
                        IncCountObjWithSubjectId(gObj);
                    }
                }

                description_behav scrDescr = gObj.AddComponent<description_behav>();
                scrDescr.InitDescription();
                // Plain items are always 1. Counted items use the multiple description for any
                // other count, including 0.
                if (pScrInvObj.curCount == 1)
                {
                    scrDescr.SetText(pScrInvObj.description);
                }
                else
                {
                    scrDescr.SetText(pScrInvObj.description_mult);
                }

                // установка plus-объекта (если есть)
                if (icl.plusOption)
                {
                    // The marker index equals the slot index.
                    ArrayOfPlusOpt[iterTmp].SetActive(true);
                }

                iterTmp++;

            } // if( spr != null )
        }

    } // end of GenerateInvObjsFromSaveFile

    public static void SetPlusOptions(string nameObj, int subId, bool bsetPlus)
    {
        int iterTmp = 0;
        if (nameObj.Length != 0)
        {
            foreach (GameObject goIt in ListInventoryObj)
            {
                if (goIt.name == nameObj)
                {
                    bool prevState = goIt.GetComponent<inventory_obj_class>().pclassInvObjSave.plusOption;
                    goIt.GetComponent<inventory_obj_class>().pclassInvObjSave.plusOption = bsetPlus;
                    // обработка попытки исчезнуть
                    if (prevState && !bsetPlus)
                    {
                        ArrayOfPlusOpt[iterTmp].GetComponent<Animator>().SetTrigger("f_start_disappear");
                    }
                    else if (!prevState && bsetPlus)
                    {
                        // Activated before the trigger so the marker's Animator is running to take
                        // it.
                        ArrayOfPlusOpt[iterTmp].SetActive(true);
                        ArrayOfPlusOpt[iterTmp].GetComponent<Animator>().SetTrigger("f_start_appear");
                    }
                    break;
                }
                iterTmp++;
            }
        }

        if (subId != 0)
        {
            inventory_obj_class pinvschk;
            foreach (GameObject goIt in ListInventoryObj)
            {
                pinvschk = goIt.GetComponent<inventory_obj_class>();
                if (pinvschk.SubjId == subId)
                {
                    bool prevState = pinvschk.pclassInvObjSave.plusOption;
                    pinvschk.pclassInvObjSave.plusOption = bsetPlus;
                    // обработка попытки исчезнуть
                    if (prevState && !bsetPlus)
                    {
                        ArrayOfPlusOpt[iterTmp].GetComponent<Animator>().SetTrigger("f_start_disappear");
                    }
                    else if (!prevState && bsetPlus)
                    {
                        ArrayOfPlusOpt[iterTmp].SetActive(true);
                        ArrayOfPlusOpt[iterTmp].GetComponent<Animator>().SetTrigger("f_start_appear");
                    }
                    break;
                }
                iterTmp++;
            }
        }
    } // end of SetPlusOptions


    // Возращает plus_object, с заданным индексом в массиве. Существует для того чтобы определять, летит ли он в данный момент.
    public static GameObject GetPlusOptionsObj( int index )
    {
        // Out-of-range indexes give null rather than throwing.
        if( index < ArrayOfPlusOpt.Length && index >= 0 )
        {
            return ArrayOfPlusOpt[index];
        }
        return null;
    } // end of GetPlusOptionsObj


    // Необходимо запускать в diff_scene режиме каждый раз при входе в новую сцену. Функция инициализирует необходимые для work планы. 
    public static void InitDetailPlansOnScene()
    {
        // Keeps the background at index 0 and drops the previous scene's plans. This relies on
        // InitInventory having added the background.
        ListAllDetailPlanInvObjsOnScene.RemoveRange(1, ListAllDetailPlanInvObjsOnScene.Count - 1);
        // FindGameObjectsWithTag only returns active objects, and they are all deactivated below.
        // Call this once per scene load, while the plans are still active.
        GameObject[] arrPlanObjsSc = GameObject.FindGameObjectsWithTag("Tag_plus_plan");
        ListAllDetailPlanInvObjsOnScene.AddRange(arrPlanObjsSc);

        foreach(GameObject goIt in ListAllDetailPlanInvObjsOnScene)
        {
            goIt.SetActive(false);
        }
    }


    // startPos - точка в мировых координтатах, от которой будет полет анимации
    public static void OpenDetailPlanInvObj(string nameObj, int SubId, Vector3 startPos)
    {
        // проверка, доступно ли окно, согласно всем правилам масок
        if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.plusplan))
        {
            // The mask is set before the open/opening check, so it is also set when the call
            // returns early.
            ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.plusplan);

            if (F_DetailPlanOpened || F_DetailPlanOpening)
            {
                return;
            }
            // A full mouse lock is held until open_plus_anim_class.onAnimationEnd swaps it for the
            // main_scene lock.
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            F_DetailPlanOpening = true;

            // очищаем список готовых к открытию в детальном плане объектов
            ListDetailOpenedPlanObjs.RemoveRange(0, ListDetailOpenedPlanObjs.Count);
            ListDetailOpenedPlanObjs.Add(PBg_DetailPlus_plan);

            string[] arrNameObj;
            string tmpStrObjName;
            if (nameObj.Length != 0)
            {
                tmpStrObjName = UserDefinedClass.GetObjsForOpenDetailPlanInv(nameObj);
                // The names are space-separated. Names with no matching plan object on the scene
                // are skipped.
                arrNameObj = tmpStrObjName.Split(' ');
                for (int i = 0; i < arrNameObj.Length; i++)
                {
                    foreach (GameObject goIt in ListAllDetailPlanInvObjsOnScene)
                    {
                        if (goIt.name == arrNameObj[i])
                        {
                            ListDetailOpenedPlanObjs.Add(goIt);
                            break;
                        }
                    }
                } // end of for
            }
            else if (SubId != 0)
            {
                // There is no break, so every item with this SubjId adds its plan objects.
                foreach (GameObject goIt in ListInventoryObj)
                {
                    if (goIt.GetComponent<inventory_obj_class>().SubjId == SubId)
                    {
                        tmpStrObjName = UserDefinedClass.GetObjsForOpenDetailPlanInv(goIt.name);
                        arrNameObj = tmpStrObjName.Split(' ');
                        for (int i = 0; i < arrNameObj.Length; i++)
                        {
                            foreach (GameObject goDetPIt in ListAllDetailPlanInvObjsOnScene)
                            {
                                if (goDetPIt.name == arrNameObj[i])
                                {
                                    ListDetailOpenedPlanObjs.Add(goDetPIt);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // запускаем анимацию полета
            AnimObjFlyPlus.SetActive(true);
            AnimObjFlyPlus.transform.position = startPos;
            AnimObjFlyPlus.GetComponent<fly_plus_anim_class>().StartFlyToDetailPlan();
        }
    }

    public static void CloseDetailPlanInvObj()
    {
        // The mouse is fully locked while the close animation runs.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.plusplan);
        PBg_DetailPlus_plan.GetComponent<bg_detail_plan_class>().DisappearCurrentDetailPlan();
        Camera.main.GetComponent<Animator>().SetTrigger("F_start_close_plus_plan");
    }

    // Функция возвращает истину если задана позиция  находится в одном из объектов инвентаря
    public static bool IsPointClickOnInventory(Vector3 pointPos)
    {
        // вначале проверяем фон инвентаря
        GameObject gObjBgInv = null, gObjKnAdd = null;
        foreach (GameObject gObj in ManagerGlobaLFunc.ListBufInventoryObjs)
        {
            // Both objects are looked up by name in the shared buffer list. If either is absent,
            // its check is skipped.
            if (gObj.name == "inventory_bg_center")
            {
                gObjBgInv = gObj;
            }
            if( gObj.name == "knifeAddInv" )
            {
                gObjKnAdd = gObj;
            }
        }
        
        if (gObjBgInv != null)
        {
            // Bounds.Contains is 3D, so z is matched to each object's z. pointPos is a local copy,
            // so the caller's vector is untouched.
            pointPos.z = gObjBgInv.transform.position.z;
            if (!gObjBgInv.GetComponent<SpriteRenderer>().bounds.Contains(pointPos))
            {
                // Points outside the background fail here, even over the knife button.
                return false;
            }
        }

        // даем обычные инвентарные объекты
        foreach (GameObject goIt in ListInventoryObj)
        {
            pointPos.z = goIt.transform.position.z;
            if (goIt.GetComponent<SpriteRenderer>().bounds.Contains(pointPos))
            {
                return true;
            }
        }

        // потом плюсовые
        if( gObjKnAdd != null )
        {
            pointPos.z = gObjKnAdd.transform.position.z;
            if (gObjKnAdd.GetComponent<SpriteRenderer>().bounds.Contains(pointPos))
            {
                return true;
            }
        }


        return false;
    }


    public static void LockAllInventoryObjects()
    {
        foreach (GameObject gObjIt in ListInventoryObj)
        {
            // Locks are per object, so items added after this call stay unlocked.
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, gObjIt);
        }
    }

    public static void UnLockAllInventoryObjects()
    {
        foreach (GameObject gObjIt in ListInventoryObj)
        {
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, gObjIt);
        }
    }

} // end of class InventoryGlobFuncClass
