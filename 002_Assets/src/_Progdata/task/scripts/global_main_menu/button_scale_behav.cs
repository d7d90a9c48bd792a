/*
 * Grows a button's scale towards a target while the mouse hovers, then shrinks it back after the
 * mouse leaves, linearly over scaleTime seconds. InitMyButton sets the rest and target scales and
 * enables the collider. OnMouseEnter and OnMouseExit only set flags and start times, and Update
 * drives the interpolation each frame. When no button_chang_img_behav is present, this component
 * also forwards enter and exit messages to the object.
 */
using UnityEngine;
//============================
public class button_scale_behav : MonoBehaviour
{
    //---
    Collider2D coll2dComp;
    /// <summary>
    /// Cached in Awake; when present, that component sends the enter and exit messages, so this one
    /// does not.
    /// </summary>
    button_chang_img_behav BehavBtnChangeImgComp;
    float enterStartTime, leaveStartTime;
    bool b_incr_progress, b_decr_progress;
    /// <summary>
    /// The hover target scale; its z is kept at the rest scale's z, so only x and y grow.
    /// </summary>
    Vector3 V3scaleKoef;
    Vector3 V3ScaleMiddle_int;
    float enterTime, leaveTime;
    //---

    float scaleTime = 0.15f;
    /// <summary>
    /// Overwritten on each enter or exit before Update reads it.
    /// </summary>
    float curProgressTime = 1.07f;

    //---
    void Awake()
    {
        coll2dComp = gameObject.GetComponent<BoxCollider2D>();
        if (coll2dComp == null)
        {
            coll2dComp = gameObject.GetComponent<PolygonCollider2D>();
            if (coll2dComp == null)
            {
                coll2dComp = gameObject.GetComponent<CircleCollider2D>();
                if (coll2dComp == null)
                    coll2dComp = gameObject.AddComponent<BoxCollider2D>();
            }
        }
        // Input stays off until InitMyButton enables the collider.
        coll2dComp.enabled = false;
        BehavBtnChangeImgComp = gameObject.GetComponent<button_chang_img_behav>();
    }
    public void InitMyButton(float scalingTime, float scaleKoef)
    {
        // Uses (1, 1, 1) as the rest scale.
        InitMyButton(scalingTime, scaleKoef, Vector3.one);
    }
    //---
    public void InitMyButton(float scalingTime, float scaleKoef, Vector3 v3ScaleMiddle)
    {
        V3ScaleMiddle_int = v3ScaleMiddle;
        V3scaleKoef = Vector3.one;
        // Example: a scaleKoef of 1.1 with a rest scale of (2, 2, 1) gives a target of (2.2, 2.2,
        // 1).
        V3scaleKoef.x = v3ScaleMiddle.x * scaleKoef;
        V3scaleKoef.y = v3ScaleMiddle.y * scaleKoef;
        V3scaleKoef.z = v3ScaleMiddle.z;
        scaleTime = scalingTime;
        coll2dComp = gameObject.GetComponent<BoxCollider2D>();
        if (coll2dComp == null)
        {
            coll2dComp = gameObject.GetComponent<PolygonCollider2D>();
            if (coll2dComp == null)
            {
                coll2dComp = gameObject.GetComponent<CircleCollider2D>();
                if (coll2dComp == null)
                    coll2dComp = gameObject.AddComponent<BoxCollider2D>();
            }
        }
        coll2dComp.enabled = true;
        // Resetting both timestamps means enter and exit events within 0.07 s of init are ignored.
        enterTime = Time.time; leaveTime = Time.time;
    }
    //---
    void OnMouseEnter()
    {        
        // Enter and exit have separate 0.07 s debounces, so a second enter inside that window does
        // nothing.
        if (Time.time - enterTime > 0.07f)
        {
            enterTime = Time.time;
            // Cancels any running shrink and restarts growth from the rest scale.
            b_incr_progress = true;
            b_decr_progress = false;
            enterStartTime = Time.time;
            curProgressTime = enterStartTime;
            if (BehavBtnChangeImgComp == null)
                gameObject.SendMessage("mOnMouseEnter", SendMessageOptions.DontRequireReceiver);
        }
        
    }
    //---
    void OnMouseExit()
    {
        if (Time.time - leaveTime > 0.07f)
        {
            leaveTime = Time.time;
            b_incr_progress = false;
            b_decr_progress = true;
            leaveStartTime = Time.time;
            curProgressTime = leaveStartTime;
            if (BehavBtnChangeImgComp == null)
                gameObject.SendMessage("mOnMouseExit", SendMessageOptions.DontRequireReceiver);
        }
    }
    void Update()
    {
        if(b_incr_progress)
        {
            curProgressTime = Time.time;            
            // Progress fraction: with a scaleTime of 0.15, step is 0.5 at 0.075 s after entering
            // and the scale is halfway. Lerp clamps steps above 1, so the last frame lands exactly
            // on the target before the flag clears.
            float step = (curProgressTime - enterStartTime) / scaleTime;
            transform.localScale = Vector3.Lerp(V3ScaleMiddle_int, V3scaleKoef, step);
            if (step >= 1.0f)
                b_incr_progress = false;
        }
        else if(b_decr_progress)
        {   curProgressTime = Time.time;            
            float step = (curProgressTime - leaveStartTime) / scaleTime;
            // Shrinking always starts from the full target scale, even if growth had not finished.
            transform.localScale = Vector3.Lerp(V3scaleKoef, V3ScaleMiddle_int, step);
            if (step >= 1.0f)
                b_decr_progress = false;
        }
    }
    //---
}
