/*
 * Makes a scene object act as one of three gates. At start it registers with ManagerHog by its
 * object name, then hides until ActivateGatesOnHogTable shows it. A click passes a short time
 * filter, then asks an optional IHogClickGateReaction on the gate whether the object attached to
 * the cursor opens it; otherwise the gate only plays its drag animation.
 */
using UnityEngine;

public class hog_gate_click : MonoBehaviour
{
    /// <summary>
    /// Time of the last accepted click; it is set in Start too, so clicks within 0.07 s of Start
    /// are dropped.
    /// </summary>
    private float TimeMDownFireOnce;
    private Animator compAnim;

    // Use this for initialization
    void Start()
    {
        ManagerGlobaLFunc.ListBufHogObjs.Add(this.gameObject);
        DontDestroyOnLoad(this.gameObject);

        compAnim = this.gameObject.GetComponent<Animator>();
        compAnim.enabled = false; //изначально - deativate

        if (this.gameObject.name == "GateHogClose_1")
        {
            ManagerHog.SetReferenceGate1(this.gameObject);
        }
        else if (this.gameObject.name == "GateHogClose_2")
        {
            ManagerHog.SetReferenceGate2(this.gameObject);
        }
        else if (this.gameObject.name == "GateHogClose_3")
        {
            ManagerHog.SetReferenceGate3(this.gameObject);
        }

        TimeMDownFireOnce = Time.time;

        // Deactivated right after registering; ActivateGatesOnHogTable activates it again when its
        // sprite loads.
        this.gameObject.SetActive(false);
    }

    void OnMouseDown()
    {
        // A click within 0.07 s of the last accepted one is dropped and does not reset the timer.
        // hotControl 0 means no IMGUI control holds the mouse, and the timer advances even when
        // that check fails.
        if ((TimeMDownFireOnce + 0.07) < Time.time)
        {
            if (GUIUtility.hotControl == 0) 
            {
                // Gates always act through the classic implementation that ManagerHog returns.
                HogImplementationClass re = ManagerHog.GetHogReference(EnHogType.classic, null) as HogImplementationClass;
                IHogClickGateReaction react = this.GetComponent(typeof(IHogClickGateReaction)) as IHogClickGateReaction;

                if (react != null) //условия уникального открытия врат со стороны объекта-инициатора
                {
                    if (react.HogClickGateReactionOnMouse(this.gameObject, ManagerCursor.AttachedObjToCursor) == true)
                    {
                        re.OpenGate(this.gameObject);
                    }
                    else
                    {
                        re.TryDragGate(this.gameObject);
                    }
                }
                else re.TryDragGate(this.gameObject);
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    void OnEndGateOpen() //Animation Event (закончилась анимация)
    {
        // Both end events disable the Animator; OpenGate and TryDragGate enable it again before
        // setting their next trigger.
        this.compAnim.enabled = false;
    }

    void OnEndGateDrag() //Animation Event (закончилась анимация)
    {
        this.compAnim.enabled = false;
    }
}
