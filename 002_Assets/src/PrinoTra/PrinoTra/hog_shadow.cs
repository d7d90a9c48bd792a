using System;
using System.Collections.Generic;
using UnityEngine;

// класс виртуального предмета - визуализация для таблички списка предметов
public class hog_shadow : HogImplementationClass
{
    private ManagerGlobaLFunc PMClobalFunc;
    #region  предопределённые объекты
    /// <summary>
    /// Slot i of the table sits at x = -2.97984 + 0.85 * i, so slot 0 is at -2.97984 and slot 4 is
    /// at 0.42016. All slots share y = -3.15.
    /// </summary>
    private const float def_X_most_left_pos_shadow_in_hog_table = -2.97984f;
    private const float def_Y_pos_shadow_in_hog_table = -3.15f;
    private const float def_X_step_between_shadows_in_hog_table = 0.85f;

    
    /// <summary>
    /// Builds the hog table from the space-separated names in cNamesHogObjs. A name is kept only
    /// when ManagerHog has both a click object with that name and a shadow named name + "_shadow".
    /// The first visibleAtOnce kept entries are placed in slots and the others are hidden.
    /// </summary>
    public override void OpenHog(string cNamesHogObjs, string cNamesFlyHogObjs, object[] ArrEnumPos, int visibleAtOnce)
    {
        string[] splitClickHogNames;

        GameObject clickObj;
        GameObject shadowObj;

        // объект фонового стола
        GameObject objTableBG = null;

        int index;

        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // выключить все кнопки в нулевом профиле
        PMClobalFunc.ShowUserControls(false, false, true, false);

        // The later slot arithmetic in ReNewLastFindedObj, IsAssociatedObjectOnHogTable and
        // GetNotFoundedHogObjs uses this count.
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

        // получим имена объектов через разделительные пробелы
        splitClickHogNames = cNamesHogObjs.Split(' ');

        // проверим уровень массива 
        if (splitClickHogNames.Length == 0)
            return;

        // выключить все кнопки в нулевом профиле
        PMClobalFunc.ShowUserControls(false, false, true, false);

        // Only the z of this object is read, and only when a shadow gets a visible slot.
        objTableBG = GameObject.Find("hog_bg_table");

        index = 0;
        // пробежим по массиву имен и для каждого объекта отобразим на кафедре свой текст
        foreach (string cName in splitClickHogNames)
        {
            clickObj = null;
            // найдём этот объект и добавим его в хранилище динам.объектов
            foreach (var obj in ManagerHog.ListClickObjs)
            {
                if (string.Equals(cName, obj.name))
                {
                    clickObj = obj;
                    break;
                }
            }

            // добавим этот объект и его описание в reference листбоксы на хоге
            if (clickObj != null)
            {
                shadowObj = null;
                // ищем остальные объекты теней на этом же хоге
                foreach (var obj in ManagerHog.ListShadowObjs)
                {
                    if (string.Equals(cName + "_shadow", obj.name))
                    {
                        shadowObj = obj;
                        break;
                    }
                }


                if (shadowObj != null)
                {
                    // The two lists stay parallel: the click object at index i pairs with the
                    // shadow at index i. Every FindIndex on one list is used to read the other.
                    ListClickHogObj.Add(clickObj);
                    ListTextHogObj.Add(shadowObj);

                    // информация об объектках уже из чужого класса
                    ManagerGlobaLFunc.ListBufHogObjs.Add(shadowObj);

                    shadowObj.layer = LayerMask.NameToLayer("Interface");

                    shadowObj.AddComponent<hog_shadow_ontable_class>();
                    // index grows for every click object found, including those without a shadow,
                    // so the slot x follows the position in the name list.
                    if (index < visibleAtOnce)
                    {
                        Vector3 positionVector = Vector3.zero;
                        positionVector.x = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * index;
                        positionVector.y = def_Y_pos_shadow_in_hog_table;
                        // The shadow goes 5 below the table's z.
                        positionVector.z = objTableBG.transform.position.z - 5; // порядок позиций значка на хоге

                        shadowObj.transform.position = positionVector;
                        shadowObj.SetActive(true);
                    }
                    else
                    {
                        // Hidden shadows stay in the lists in order and are revealed one at a time
                        // by ReNewLastFindedObj.
                        shadowObj.SetActive(false);
                    }

                }

                index++;
            }
        }

        // The hog table slides away. The shadows were added to ListBufHogObjs above, so SwimPanel
        // parents them to the table background and they ride with it.
        PMClobalFunc.ShowUserControls(false, false, false, false);

    }


    // полёт подсказки в таблицу hog-а
    // вычисляем место на хоге и запускаем полет
    public override void FlyToHogTable(GameObject clickObj, string nameFlyObj)
    {
        predicClickObj = clickObj;
        int findedIndex = ListClickHogObj.FindIndex(predicateFindClickIndex);
        // объект есть в списке хога
        if (findedIndex != -1)
        {
            Vector3 positionMostTextHogV3;

            // подставим в целевую позицию ускакалки подсказки позицию объекта
            GameObject targetDummyObj = new GameObject();
            targetDummyObj.name = "target_dummy_" + ListTextHogObj[findedIndex].name;

            hog_shadow_ontable_class cmpShadow = ListTextHogObj[findedIndex].GetComponent<hog_shadow_ontable_class>();

            // если этот объект уже в движении
            // то обеспечим попадание в реальное назначение
            if (!cmpShadow.isMoving)
            {
                // A shadow that is still sliding is aimed at through its destination, so the
                // particle lands where the shadow will stop.
                positionMostTextHogV3 = ListTextHogObj[findedIndex].transform.position;
            }
            else
            {
                positionMostTextHogV3 = cmpShadow.newpositionV3;
            }
            // The target sits 3 above the shadow's z.
            positionMostTextHogV3.z += 3;

            targetDummyObj.transform.position = positionMostTextHogV3;
            targetDummyObj.layer = ListTextHogObj[findedIndex].layer;

            // The dummy has no parent yet, so its local position is its world position. Setting
            // the parent below keeps the world position, and the target then follows the shadow as
            // it slides.
            targetDummyObj.transform.localPosition = positionMostTextHogV3;

            // создаем настоящий летательный объект
            GameObject flyingObj;

            // новый экземпляр объекта полёта вверх системы подсказок
            flyingObj = (GameObject)GameObject.Instantiate(InventoryGlobFuncClass.ParticleOpenDetailsPlan);
            flyingObj.name = "particle_" + ListTextHogObj[findedIndex].name;
            flyingObj.transform.localScale = Vector3.one;

            flyingObj.SetActive(true);

            // стартовая позиция полёта
            Vector3 positionFromClickObjV3 = clickObj.transform.position;
            // The particle starts 30 above the clicked object's z.
            positionFromClickObjV3.z += 30;

            flyingObj.transform.position = positionFromClickObjV3;

            // параметры полёта
            EffectSettings_v1 cmpEs = flyingObj.GetComponent<EffectSettings_v1>();

            cmpEs.Target = targetDummyObj;  // целевой объект

            // скорость или время попадания
            cmpEs.MoveDistance = Vector3.Distance(targetDummyObj.transform.position, positionFromClickObjV3);
            cmpEs.MoveSpeed = 150;

            // целевой объект привязываем к тени, чтобы он двигался вместе с ней
            targetDummyObj.transform.parent = ListTextHogObj[findedIndex].transform;

            // выключим коллайдер что бы не глючил при нажатии на еще находившийся в полёте объект
            clickObj.GetComponent<PolygonCollider2D>().enabled = false;

            // запустим анимацию растворения
            clickObj.GetComponent<Animator>().SetTrigger("F_start_scale");

        }
    }

    // обновление списка
    // прикидываем нельзя ли перезагрузить заново объект на это место
    public GameObject ReNewLastFindedObj(GameObject findedTextObj)
    {
        // findedTextObj is looked up among the shadows. Its pair is removed from both lists at the
        // same index, and the shadows to its right slide one slot left. Returns the hidden shadow
        // revealed in the last visible slot, or null when none was hidden.
        int findedIndex;
        int index;

        float def_x_for_object;
        GameObject ReNewTextObj = null;

        predicClickObj = findedTextObj;
        findedIndex = ListTextHogObj.FindIndex(predicateFindClickIndex);
        
        // найден объект в списке текстовых обхектов
        if (findedIndex != -1)
        {
            // удаляем этот объект и все остальные после него смещаем на его место (влево)
            ListTextHogObj.RemoveAt(findedIndex);
            ListClickHogObj.RemoveAt(findedIndex);

            // After the removal, a Count of at least visibleMaxCount means a hidden shadow now
            // sits at index visibleMaxCount - 1. For example, with 5 visible and 7 in the list, 6
            // remain and the one at index 4 appears at x = 0.42016.
            if (visibleMaxCount <= ListTextHogObj.Count)
            {
                // выставим на последнюю видимую позицию следующий скрытый объект
                Vector3 positionMostTextHogV3 = Vector3.zero;
                positionMostTextHogV3.x = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * (visibleMaxCount - 1); ;
                positionMostTextHogV3.y = def_Y_pos_shadow_in_hog_table;
                // z is taken from the removed shadow, which had the table's slot z.
                positionMostTextHogV3.z = findedTextObj.transform.position.z - 5; // порядок позиций значка на хоге

                ReNewTextObj = ListTextHogObj[visibleMaxCount - 1]; // переходной объект

                ReNewTextObj.transform.position = positionMostTextHogV3;
                ReNewTextObj.SetActive(true);
                ReNewTextObj.GetComponent<Animator>().SetTrigger("F_start_scale_appear");

                // проверим левее найденного объекта объекты на позицию смещения влево
                for (index = 0; index < visibleMaxCount - 1; index++)
                {
                    def_x_for_object = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * index;
                    // если объект правее своего дефолтного положения то он смещается
                    if (ListTextHogObj[index].transform.position.x > 0.2125f + def_x_for_object)
                    {
                        ListTextHogObj[index].GetComponent<hog_shadow_ontable_class>().StartMoveToNewPosition(def_x_for_object);
                    }
                }
            }
            else
            {
                // сдвигаем влево все объекты, стоящие правее своего места
                for (index = 0; index < ListTextHogObj.Count; index++)
                {
                    def_x_for_object = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * index;
                    // если объект правее своего дефолтного положения то он смещается
                    if (ListTextHogObj[index].transform.position.x > 0.2125f + def_x_for_object)
                    {
                        ListTextHogObj[index].GetComponent<hog_shadow_ontable_class>().StartMoveToNewPosition(def_x_for_object);
                    }
                }
            }
        }
        return ReNewTextObj;
    }

    // объект в списке, среди видимых теней и не под закрытыми шторками
    public override bool IsAssociatedObjectOnHogTable(GameObject gClickObj)
    {
        predicClickObj = gClickObj;
        int findedIndex = ListClickHogObj.FindIndex(predicateFindClickIndex);
        // A shadow beyond the visible slots is hidden and never counts as on the table.
        if (findedIndex < 0 || findedIndex >= visibleMaxCount)
            return false;
        Vector3 textPosV3 = ListTextHogObj[findedIndex].transform.position;
        // Bounds.Contains tests all three axes, so the point is moved to the gate's z to make it a
        // pure 2D test.
        textPosV3.z = ManagerHog.PGate1Close.transform.position.z;
        return !(ManagerHog.PGate1Close.activeSelf && ManagerHog.spRendGate1.bounds.Contains(textPosV3))
            && !(ManagerHog.PGate2Close.activeSelf && ManagerHog.spRendGate2.bounds.Contains(textPosV3))
            && !(ManagerHog.PGate3Close.activeSelf && ManagerHog.spRendGate3.bounds.Contains(textPosV3));
    }

    public override List<GameObject> GetNotFoundedHogObjs()
    {
        // Returns null rather than an empty list when no visible object is free of the closed
        // gates.
        List<GameObject> listRet = null;
        int maxIndex = 0;

        // есть текст на хоге
        if (ListClickHogObj.Count != 0)
        {
            // Only the visible slots are tested.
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
