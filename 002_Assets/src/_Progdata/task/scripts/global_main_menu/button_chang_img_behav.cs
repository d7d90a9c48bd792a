/*
 * Swaps a SpriteRenderer between normal, hover, pressed and inactive sprites as the mouse acts on
 * a 2D collider. It also forwards each mouse event to other components on the same object through
 * SendMessage. InitMyButton must run first. It takes the sprites from a StructDefineGuiBtn, either
 * as given or built from atlas textures, then shows the normal sprite and enables the collider
 * that Awake turned off. After that, SetInActive toggles between the normal and inactive states,
 * and the mouse handlers read the shared sprite fields and collider state.
 */
using UnityEngine;
//==========================================
public struct StructDefineGuiBtn
{
    /// <summary>
    /// InitMyButton reads these only when SpriteNorm is null: numAtlas selects the atlas and the
    /// four names select textures inside it.
    /// </summary>
    public byte numAtlas;
    public string nameNorm, nameHover, namePressed, nameInActive;
    /// <summary>
    /// When SpriteNorm is set, all four sprites are used as given and the atlas fields are ignored;
    /// the other three are not checked for null.
    /// </summary>
    public Sprite SpriteNorm, SpriteHover, SpritePressed, SpriteInActive;

    void Awake()
    {
        numAtlas = 0; nameNorm = string.Empty;nameHover = string.Empty; namePressed = string.Empty; nameInActive = string.Empty;
        SpriteNorm = null; SpriteHover = null; SpritePressed = null;  SpriteInActive = null;
    }
}
//==========================================
public class button_chang_img_behav : MonoBehaviour
{
    //--------------
    Texture2D TexNorm, TexHover, TexPressed, TexInactive;
    /// <summary>
    /// The four state sprites shared by InitMyButton, SetInActive and the mouse handlers; the
    /// renderer is switched between them.
    /// </summary>
    Sprite sp_TexNorm, sp_TexHover, sp_TexPressed, sp_TexInactive;
    TPAtlas HAtlas;
    //--------------
    Animator animatorComp;
    SpriteRenderer sprenderComp; 
    Collider2D coll2dComp;
    /// <summary>
    /// Time.time of the last accepted press and release, used to drop repeats that come within 0.05
    /// seconds.
    /// </summary>
    float TimeMDownFireOnce, TimeMUpFireOnce;

    //------------------
    void Awake()
    {
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();
        if (sprenderComp.sprite != null)
        {
            // The lookup order is Box, then Polygon, then Circle, and a BoxCollider2D is added
            // only if none exists; OnEnable and InitMyButton repeat the same chain.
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
            // The collider stays disabled so the button gets no mouse events until InitMyButton
            // enables it.
            coll2dComp.enabled = false;
        }       
    }
    /// <summary>
    /// Re-caches the renderer and collider on each enable but leaves the collider's enabled state
    /// as it was.
    /// </summary>
    void OnEnable()
    {
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();
        if (sprenderComp.sprite != null)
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
        }
    }
    public void InitMyButton(StructDefineGuiBtn StrGuiBtn)
    {
        // A pivot of (0.5, 0.5) centres each created sprite on the object.
        Vector2 V2Pteemp;
        V2Pteemp.x = 0.5f;
        V2Pteemp.y = 0.5f;
        if(StrGuiBtn.SpriteNorm != null)
        {
            sp_TexNorm = StrGuiBtn.SpriteNorm;
            sp_TexHover = StrGuiBtn.SpriteHover;
            sp_TexPressed = StrGuiBtn.SpritePressed;
            sp_TexInactive = StrGuiBtn.SpriteInActive;
        }
        else
        {
            // If no atlas is returned, the sprite fields keep whatever they held before.
            HAtlas = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle(StrGuiBtn.numAtlas);
            if (HAtlas != null)
            {
                TexNorm = HAtlas.getUnityTexture(StrGuiBtn.nameNorm);
                TexHover = HAtlas.getUnityTexture(StrGuiBtn.nameHover);
                TexPressed = HAtlas.getUnityTexture(StrGuiBtn.namePressed);
                TexInactive = HAtlas.getUnityTexture(StrGuiBtn.nameInActive);
                // Each sprite covers its whole texture, so a 128x64 texture gives Rect(0, 0, 128,
                // 64).
                sp_TexNorm = Sprite.Create(TexNorm, new Rect(0f, 0f, TexNorm.width, TexNorm.height), V2Pteemp);
                sp_TexHover = Sprite.Create(TexHover, new Rect(0f, 0f, TexHover.width, TexHover.height), V2Pteemp);
                sp_TexPressed = Sprite.Create(TexPressed, new Rect(0f, 0f, TexPressed.width, TexPressed.height), V2Pteemp);
                sp_TexInactive = Sprite.Create(TexInactive, new Rect(0f, 0f, TexInactive.width, TexInactive.height), V2Pteemp);
            }
        }
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();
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
        sprenderComp.sprite = sp_TexNorm;        
        coll2dComp.isTrigger = true;
    }
    /// <summary>
    /// True restores the normal sprite and re-enables the collider; false shows the inactive sprite
    /// and disables the collider, which stops the OnMouse handlers from firing.
    /// </summary>
    public void SetInActive(bool active)
    {        
        if(active)
        {
            sprenderComp.sprite = sp_TexNorm;
            coll2dComp.enabled = true;  
        }
        else
        {
            sprenderComp.sprite = sp_TexInactive; 
            coll2dComp.enabled = false;            
        }
                  
    }
    /// <summary>
    /// Only stores the sprite; it appears on the next SetInActive(false).
    /// </summary>
    public void SetSpriteInActState(Sprite Sp_inact)
    {
        sp_TexInactive = Sp_inact;
    }

    void OnMouseEnter()
    {
        sprenderComp.sprite = sp_TexHover;
        // SendMessage calls mOnMouseEnter on every component of this object; DontRequireReceiver
        // means no component has to handle it.
        gameObject.SendMessage("mOnMouseEnter", SendMessageOptions.DontRequireReceiver);
        Debug.Log("OnMouseEnter");
    }

    void OnMouseExit()
    {
        // Returns while the button is inactive so the inactive sprite is not replaced by the
        // normal one.
        if (!coll2dComp.enabled)
            return;
        sprenderComp.sprite = sp_TexNorm;
        gameObject.SendMessage("mOnMouseExit", SendMessageOptions.DontRequireReceiver);
        Debug.Log("OnMouseExit");
    }

    void OnMouseDown()
    {
        // Debounce example: after a press accepted at 1.00 s, a press at 1.03 s is ignored and one
        // at 1.06 s is accepted.
        if (TimeMDownFireOnce + 0.05 < Time.time)
        {
            // A hotControl of 0 means no IMGUI control holds the mouse; otherwise the press is
            // swallowed, though the timestamp below is still updated.
            if (GUIUtility.hotControl == 0)
            {
                sprenderComp.sprite = sp_TexPressed;
                gameObject.SendMessage("mOnMouseDown", SendMessageOptions.DontRequireReceiver);
                Debug.Log("down clicked");
            }
            TimeMDownFireOnce = Time.time;
        }
    }
    void OnMouseUp()
    {
        Debug.Log("up clicked");
        if (!coll2dComp.enabled)
            return;
        if (TimeMUpFireOnce + 0.05 < Time.time)
        {
            Vector3 Vmouse = Input.mousePosition;
            Vmouse = Camera.main.ScreenToWorldPoint(Vmouse);
            // Copying the bounds' z makes Contains test only the pointer's x and y against the
            // sprite's area.
            Vmouse.z = GetComponent<Renderer>().bounds.center.z;

            // If the pointer is still over the button it goes back to hover, otherwise to normal.
            if (GetComponent<Renderer>().bounds.Contains(Vmouse))
                sprenderComp.sprite = sp_TexHover;
            else
                sprenderComp.sprite = sp_TexNorm;
            gameObject.SendMessage("mOnMouseUp", SendMessageOptions.DontRequireReceiver);
            TimeMUpFireOnce = Time.time;
        }
    }
    //------------

}
