/*
 * Holds the shared state and gate logic for a table of labels that stand for clickable scene
 * objects. Two lists are paired by index: each click object and its text label share one position.
 * Subclasses fill them and supply the flight, labelling and lookup behaviour.
 * ActivateGatesOnHogTable sets up to three gates through the static ManagerHog fields. OpenGate
 * and TryDragGate then answer clicks on those gates, reading and writing the same ManagerHog open
 * flags, which the subclass also reads when it checks whether a gate covers a label.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class HogImplementationClass : MonoBehaviour
{
    /// <summary>
    /// Paired by index with ListTextHogObj: the label for entry k is ListTextHogObj[k], so the two
    /// lists must be appended in step and one index serves both.
    /// </summary>
    protected List<GameObject> ListClickHogObj;   
    /// <summary>
    /// Holds one entry per click object; a label shared by several click objects appears once for
    /// each of them, which keeps the indices aligned.
    /// </summary>
    protected List<GameObject> ListTextHogObj;

    protected int visibleMaxCount; //количество текстовых объектов(hog_text_ontable_class) заполнить (какое максимально количество будет отображаться в самом начале)
    /* рассчитанные (параметры) */
    protected readonly float DEF_X_Center_MostLeft_Object_In_Table = -2.259968f;
    protected readonly float DEF_Y_Center_MostLeft_Object_In_Table = -2.689024f;
    protected readonly float DEF_Step_X_hidden_inv_table = 2.259968f;
    protected readonly float DEF_Step_Y_hidden_inv_table = -0.279312f;

    /// <summary>
    /// The only input of predicateFindClickIndex; it must be assigned just before each FindIndex
    /// call that uses that predicate.
    /// </summary>
    protected GameObject predicClickObj; //точное значения экземпляра для поиска (в списке ListClickHogObj) 
    public abstract void FlyToHogTable(GameObject clickObj, string nameFlyObj);   
    public abstract List<GameObject> GetNotFoundedHogObjs();

    protected HogImplementationClass()
        : base()
    {
    }

    /// <summary>
    /// The base version does nothing; an override builds the paired lists here.
    /// </summary>
    public virtual void OpenHog(string cNamesHogObjs, string cNamesRealHogObjs, System.Object[] ArrEnumPos, int visibleAtOnce) //заполнить List-ы (вызывать 1 раз)
    {
    }

    public virtual void ModifyTextNameOnHiddenTable(EnHogTypeModify TypeModify, string nameClickObj) //изменить внешность названия на таблице
    {
    }

    /// <summary>
    /// The base answer is true for any object, including one that is not on the table; overrides
    /// narrow it.
    /// </summary>
    public virtual bool IsAssociatedObjectOnHogTable(GameObject gClickObj)
    {
        return true;
    }

    /// <summary>
    /// Passed to List.FindIndex as a Predicate. It compares each element with predicClickObj
    /// through object.Equals, so FindIndex returns -1 when the object is absent.
    /// </summary>
    protected bool predicateFindClickIndex(GameObject gObj)
    {
        return object.Equals(this.predicClickObj, gObj);
    }

    /* -- откорректировать загружку ворот (напрям. от параметров) -- */
    public void ActivateGatesOnHogTable(string pathImageGate1, bool stateGate1, string pathImageGate2, bool stateGate2,
                                        string pathImageGate3, bool stateGate3, string pathImageKey1, string pathImageKey2,
                                        string pathImageKey3)
    {
        /* -- инициализация вспомогательных больших массивов (загрузка больших текстур, можно изменить единоразово через Scene)*/
        Transform t;
        //первая линия
        if (ManagerHog.PGate1Close != null &&
            ManagerHog.PGate1Close.transform.childCount != 0)
        {
            // At most one child, the first, is removed from each gate per call. It is detached
            // before DestroyImmediate so it leaves the gate's hierarchy at once.
            t = ManagerHog.PGate1Close.transform.GetChild(0);
            if (t != null)
            {
                t.parent = null;
                Object.DestroyImmediate(t.gameObject);
            }
        }
        //вторая линия
        if (ManagerHog.PGate2Close != null &&
            ManagerHog.PGate2Close.transform.childCount != 0)
        {
            t = ManagerHog.PGate2Close.transform.GetChild(0);
            if (t != null)
            {
                t.parent = null;
                Object.DestroyImmediate(t.gameObject);
            }
        }
        //третья линия
        if (ManagerHog.PGate3Close != null &&
            ManagerHog.PGate3Close.transform.childCount != 0)
        {
            t = ManagerHog.PGate3Close.transform.GetChild(0);
            if (t != null)
            {
                t.parent = null;
                Object.DestroyImmediate(t.gameObject);
            }
        }

        // Key image paths are replaced only by non-empty values; null or empty keeps the path
        // ManagerHog already holds.
        if (!string.IsNullOrEmpty(pathImageKey1))
            ManagerHog.pathImageKey1 = pathImageKey1;

        if (!string.IsNullOrEmpty(pathImageKey2))
            ManagerHog.pathImageKey2 = pathImageKey2;

        if (!string.IsNullOrEmpty(pathImageKey3))
            ManagerHog.pathImageKey3 = pathImageKey3;

        Sprite sprTexture;
        Vector3 v3Pos;

        // An empty gate path leaves that gate untouched. A path from which Resources.Load finds no
        // Sprite hides the gate instead.
        if (pathImageGate1.Length != 0)
        {
            sprTexture = (Sprite)Resources.Load(pathImageGate1, typeof(Sprite)) as Sprite;
            if (sprTexture != null)
            {
                ManagerHog.PGate1Close.SetActive(true);
                ManagerHog.spRendGate1.sprite = sprTexture;
                // A gate passed in as open starts lowered by openGateDistance from its stored
                // initial position; with initial y 4 and a distance of 2 it starts at y 2. Its
                // flag is stored so OpenGate and TryDragGate ignore it.
                v3Pos = ManagerHog.initial_position_Gate1;

                if (stateGate1 == true)
                    v3Pos.y -= ManagerHog.openGateDistance;

                ManagerHog.PGate1Close.transform.position = v3Pos;
                ManagerHog.stateGate1 = stateGate1;
            }//if(sprTexture != null)
            else
            {
                // A failed load deactivates the gate, so it is skipped by the activeSelf checks
                // that test labels for cover.
                ManagerHog.PGate1Close.SetActive(false);
            }
        }
        if (pathImageGate2.Length != 0)
        {
            sprTexture = (Sprite)Resources.Load(pathImageGate2, typeof(Sprite)) as Sprite;
            if (sprTexture != null)
            {
                ManagerHog.PGate2Close.SetActive(true);
                ManagerHog.spRendGate2.sprite = sprTexture;
                v3Pos = ManagerHog.initial_position_Gate2;

                if (stateGate2 == true)
                    v3Pos.y -= ManagerHog.openGateDistance;

                ManagerHog.PGate2Close.transform.position = v3Pos;
                ManagerHog.stateGate2 = stateGate2;
            }//if(sprTexture != null)
            else
            {
                ManagerHog.PGate2Close.SetActive(false);
            }
        }
        if (pathImageGate3.Length != 0)
        {
            sprTexture = (Sprite)Resources.Load(pathImageGate3, typeof(Sprite)) as Sprite;
            if (sprTexture != null)
            {
                ManagerHog.PGate3Close.SetActive(true);
                ManagerHog.spRendGate3.sprite = sprTexture;
                v3Pos = ManagerHog.initial_position_Gate3;

                if (stateGate3 == true)
                    v3Pos.y -= ManagerHog.openGateDistance;

                ManagerHog.PGate3Close.transform.position = v3Pos;
                ManagerHog.stateGate3 = stateGate3;
            }//if(sprTexture != null)
            else
            {
                ManagerHog.PGate3Close.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opens a closed gate once: the handler gets the gate number 1, 2 or 3, the Animator is
    /// enabled and given F_start_open, and the open flag is set so later clicks do nothing. An
    /// object that is none of the three gates is ignored.
    /// </summary>
    public void OpenGate(GameObject PObjGate)
    {
        if (object.Equals(PObjGate, ManagerHog.PGate1Close))
        {
            if (ManagerHog.stateGate1 == false)
            {
                ManagerGlobaLFunc.OnStartOpenHogGateHandler(1);

                Animator anim = ManagerHog.PGate1Close.GetComponent<Animator>();
                // The Animator is kept disabled between animations, so it must be enabled before
                // the trigger can play.
                anim.enabled = true;
                anim.SetTrigger("F_start_open");
                ManagerHog.stateGate1 = true;

                ManagerSound.PlaySound("open_gate", 2);
            }
        }
        else if (object.Equals(PObjGate, ManagerHog.PGate2Close))
        {
            if (ManagerHog.stateGate2 == false)
            {
                ManagerGlobaLFunc.OnStartOpenHogGateHandler(2);

                Animator anim = ManagerHog.PGate2Close.GetComponent<Animator>();
                anim.enabled = true;
                anim.SetTrigger("F_start_open");
                ManagerHog.stateGate2 = true;

                ManagerSound.PlaySound("open_gate", 2);
            }
        }
        else if (object.Equals(PObjGate, ManagerHog.PGate3Close))
        {
            if (ManagerHog.stateGate3 == false)
            {
                ManagerGlobaLFunc.OnStartOpenHogGateHandler(3);

                Animator anim = ManagerHog.PGate3Close.GetComponent<Animator>();
                anim.enabled = true;
                anim.SetTrigger("F_start_open");
                ManagerHog.stateGate3 = true;

                ManagerSound.PlaySound("open_gate", 2);
            }
        }
    }

    /// <summary>
    /// Plays the drag animation and sound on a closed gate without touching its flag, so the shake
    /// can repeat on every click until the gate opens. Open gates and unknown objects are ignored.
    /// </summary>
    public void TryDragGate(GameObject PObjGate)
    {
        if (object.Equals(PObjGate, ManagerHog.PGate1Close))
        {
            if (ManagerHog.stateGate1 == false)
            {
                Animator anim = ManagerHog.PGate1Close.GetComponent<Animator>();
                anim.enabled = true;
                anim.SetTrigger("F_start_drag");

                ManagerSound.PlaySound("drag_gate", 2);
            }
        }
        else if (object.Equals(PObjGate, ManagerHog.PGate2Close))
        {
            if (ManagerHog.stateGate2 == false)
            {
                Animator anim = ManagerHog.PGate2Close.GetComponent<Animator>();
                anim.enabled = true;
                anim.SetTrigger("F_start_drag");

                ManagerSound.PlaySound("drag_gate", 2);
            }
        }
        else if (object.Equals(PObjGate, ManagerHog.PGate3Close))
        {
            if (ManagerHog.stateGate3 == false)
            {
                Animator anim = ManagerHog.PGate3Close.GetComponent<Animator>();
                anim.enabled = true;
                anim.SetTrigger("F_start_drag");

                ManagerSound.PlaySound("drag_gate", 2);
            }
        }
    }
}//Class
