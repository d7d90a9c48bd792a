/*
 * Drives a button made of a state sprite plus a TextMesh title, switching both the sprite and the
 * text color across the normal, hover, pressed and inactive states. InitMyButton must run first.
 * It stores sprites and colors from a StructDefineGuiBtnWithFont, enables the collider, and either
 * clones a font template as the title or reuses the first child. The mouse handlers, SetInActive
 * and SetTextParam then use the cached renderer, collider and TextMesh. Mouse events are forwarded
 * with SendMessage, and language changes are passed on as an UpdateOnLangChanging message.
 */
using UnityEngine;
//---------------------------
public struct StructDefineGuiBtnWithFont
{
    public byte numAtlas;
    public string nameNorm, nameHover, namePressed, nameInActive;
    public Sprite SpriteNorm, SpriteHover, SpritePressed, SpriteInActive;
    /// <summary>
    /// Text colors for each state; InitMyButton stores them and they switch together with the
    /// sprites.
    /// </summary>
    public Color ColorNormal, ColorHover, ColorPressed, ColorInActive;
    public string Text;
    public float characterSize;
    public int fontSize;
    public FontStyle fontStyle;
    /// <summary>
    /// bCopyTag gives the title the button's tag, and bMakeAsChild parents the title under the
    /// button.
    /// </summary>
    public bool bCopyTag, bMakeAsChild;
    /// <summary>
    /// Picks which font template InitMyButton clones; any value other than arial_font or
    /// georgia_font uses the menu button template.
    /// </summary>
    public En_typeFontTemplate fontTemplateType;
    public Quaternion textRotation;    
    /// <summary>
    /// Added to the button position, after one unit is taken off z, to place the title.
    /// </summary>
    public Vector3 posOffset;

    void Awake()
    {
        numAtlas = 0; nameNorm = string.Empty; nameHover = string.Empty; namePressed = string.Empty; nameInActive = string.Empty;
        ColorNormal = Color.white; ColorHover = Color.white; ColorPressed = Color.white; ColorInActive = Color.white;
        characterSize = 0.10f; fontSize = 20; fontStyle = FontStyle.Bold;
        bCopyTag = true; bMakeAsChild = true;
    }
}
//==========================================
public class buttonfont_chang_img_behav : MonoBehaviour, ILanguageChange
{
    //--------------
    Texture2D TexNorm, TexHover, TexPressed, TexInactive;
    Sprite sp_TexNorm, sp_TexHover, sp_TexPressed, sp_TexInactive;
    //--------------
    Animator animatorComp;
    SpriteRenderer sprenderComp;
    Collider2D coll2dComp;
    Color colorTextNorm, colorTextHover, colorTextPressed, colorTextInActive;
    TextMesh TMeshText;
    GameObject gTextObj;
    /// <summary>
    /// True after InitMyButton, then whatever SetInActive last set; GetInActive returns it.
    /// </summary>
    bool st_active;
    float TimeMDownFireOnce, TimeMUpFireOnce;

    //------------------
    void Awake()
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
            coll2dComp.enabled = false;
        }
    }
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
    //-----------------------------------
    public void InitMyButton(StructDefineGuiBtnWithFont StrGuiBtn)
    {
        Vector2 V2Pteemp; V2Pteemp.x = 0.5f; V2Pteemp.y = 0.5f;
        // There is no atlas path here; the sprites are always taken as given.
        sp_TexNorm = StrGuiBtn.SpriteNorm;
        sp_TexHover = StrGuiBtn.SpriteHover;
        sp_TexPressed = StrGuiBtn.SpritePressed;
        sp_TexInactive = StrGuiBtn.SpriteInActive;
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();
        sprenderComp.sprite = sp_TexNorm;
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
        // A title is created only when the button has no children; otherwise the first child is
        // reused and must carry a TextMesh.
        if (transform.childCount == 0)
        {
            if (StrGuiBtn.fontTemplateType == En_typeFontTemplate.arial_font)
                gTextObj = (GameObject)Instantiate(MainMenuGlobClass.PFontArialTemplateObj);
            else if (StrGuiBtn.fontTemplateType == En_typeFontTemplate.georgia_font)
                gTextObj = (GameObject)Instantiate(MainMenuGlobClass.PFontGeorgiaTemplateObj);
            else
                gTextObj = (GameObject)Instantiate(MainMenuGlobClass.PFontBtnMenuTemplateObj);
            // DestroyImmediate removes the template component at once rather than at the end of
            // the frame, so it is gone before the clone is activated.
            DestroyImmediate(gTextObj.GetComponent<font_btnmenu_template_class>());
            gTextObj.name = "Title_" + this.gameObject.name;
            // The title sits one unit lower on z than the button, plus posOffset.
            Vector3 v3 = transform.position; v3.z--;
            gTextObj.transform.position = v3 + StrGuiBtn.posOffset;
            gTextObj.layer = gameObject.layer;
            gTextObj.transform.rotation = StrGuiBtn.textRotation;
            if (StrGuiBtn.bCopyTag)
                gTextObj.tag = gameObject.tag;
            if (StrGuiBtn.bMakeAsChild)
            {
                // Assigning the parent keeps the world position just set. If the title is not
                // parented, a later InitMyButton finds no child and clones a new title.
                gTextObj.transform.parent = gameObject.transform;
            }
            gTextObj.SetActive(true);
        }
        else
        {
            gTextObj = transform.GetChild(0).gameObject;
        }
        // Text, size, style and normal color are applied whether the title was created or reused.
        TMeshText = gTextObj.GetComponent<TextMesh>();
        TMeshText.text = StrGuiBtn.Text; TMeshText.characterSize = StrGuiBtn.characterSize; 
        TMeshText.fontSize = StrGuiBtn.fontSize; TMeshText.fontStyle = StrGuiBtn.fontStyle;
        TMeshText.color = StrGuiBtn.ColorNormal;
        colorTextNorm = StrGuiBtn.ColorNormal; colorTextHover = StrGuiBtn.ColorHover;
        colorTextPressed = StrGuiBtn.ColorPressed; colorTextInActive = StrGuiBtn.ColorInActive;
        coll2dComp.isTrigger = true;
        st_active = true;
    }
    /// <summary>
    /// Maps 0 to normal, 1 to hover, 2 to pressed and 3 to inactive; any other value, such as 7,
    /// returns the normal color.
    /// </summary>
    public Color GetTextColor(int definedState)
    {
        switch(definedState)
        {
            case 0:
                return colorTextNorm;
            case 1:
                return colorTextHover;
            case 2:
                return colorTextPressed;
            case 3:
                return colorTextInActive;
            default:
                return colorTextNorm;
        }
    }
    //---
    public void SetInActive(bool active)
    {
        // Needs InitMyButton first, because TMeshText is set there. True restores the normal
        // sprite, text color and collider; false shows the inactive ones and disables the
        // collider.
        st_active = active;
        if (active)
        {
            sprenderComp.sprite = sp_TexNorm;
            coll2dComp.enabled = true;
            TMeshText.color = colorTextNorm;
        }
        else
        {
            sprenderComp.sprite = sp_TexInactive;
            coll2dComp.enabled = false;
            TMeshText.color = colorTextInActive;
        }
    }
    //---
    public bool GetInActive()
    {
        return st_active;
    }
    public GameObject GetTitleTextObj()
    {
        return gTextObj;
    }
    //------------
    void OnMouseEnter()
    {
        sprenderComp.sprite = sp_TexHover;
        TMeshText.color = colorTextHover;
        // When button_scale_behav is on this object it sends mOnMouseEnter and mOnMouseExit
        // itself, so they are skipped here to avoid sending them twice.
        if (gameObject.GetComponent<button_scale_behav>() == null)
        {
            gameObject.SendMessage("mOnMouseEnter", SendMessageOptions.DontRequireReceiver);
            Debug.Log("OnMouseEnter behavefont");
        }
    }

    void OnMouseExit()
    {
        // An inactive button keeps its inactive sprite and color.
        if (!coll2dComp.enabled)
            return;
        sprenderComp.sprite = sp_TexNorm;
        TMeshText.color = colorTextNorm;
        if (gameObject.GetComponent<button_scale_behav>() == null)
        {
            gameObject.SendMessage("mOnMouseExit", SendMessageOptions.DontRequireReceiver);
            Debug.Log("OnMouseExit");
        }
        
    }

    void OnMouseDown()
    {
        // Same 0.05 s debounce and hotControl check as the image-only button, with the text color
        // following the sprite.
        if (TimeMDownFireOnce + 0.05 < Time.time)
        {
            if (GUIUtility.hotControl == 0)
            {
                sprenderComp.sprite = sp_TexPressed;
                TMeshText.color = colorTextPressed;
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
            Vmouse.z = GetComponent<Renderer>().bounds.center.z;
            // mOnMouseUp is sent before the look is restored, so the sprite and color set below
            // replace any a receiver set.
            gameObject.SendMessage("mOnMouseUp", SendMessageOptions.DontRequireReceiver);
            if (GetComponent<Renderer>().bounds.Contains(Vmouse))
            {
                sprenderComp.sprite = sp_TexHover;
                TMeshText.color = colorTextHover;
            }
            else
            {
                sprenderComp.sprite = sp_TexNorm;
                TMeshText.color = colorTextNorm;
            }
            
            TimeMUpFireOnce = Time.time;
        }
    }
    //--------------
    //--------------
    public void OnLanguageChanged(string newLang)
    {
        // Sends UpdateOnLangChanging to components on this button object, not on the title, and
        // only once a title exists.
        if (gTextObj != null)
            SendMessage("UpdateOnLangChanging", newLang, SendMessageOptions.DontRequireReceiver);
    }
    //--------------
    public void SetTextParam(float characterSize, int fontSize, Vector3 posOffset)
    {
        // Needs InitMyButton first; the title is repositioned from the button's current position,
        // one unit lower on z, plus posOffset.
        TMeshText.characterSize = characterSize; TMeshText.fontSize = fontSize;
        Vector3 v3 = transform.position; v3.z = v3.z - 1f;
        gTextObj.transform.position = v3 + posOffset;
    }
    
}
