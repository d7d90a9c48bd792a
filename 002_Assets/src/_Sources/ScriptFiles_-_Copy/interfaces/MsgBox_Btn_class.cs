/*
 * Three near-identical button behaviours for a message box: No, OK and Yes. At Start each one
 * fills a StructDefineGuiBtnWithFont with its inspector sprites and fixed font settings, and reads
 * its caption from the messages XML file. It then builds the button through
 * buttonfont_chang_img_behav, registers the resulting title text object for localization, and sets
 * up button_scale_behav. A press calls the matching handler on the parent's MsgBox_bgnd_class.
 */
using UnityEngine;


public class Btn_message_box_No_class : MonoBehaviour 
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    /// <summary>
    /// The button description is filled field by field in Start and then handed to InitMyButton.
    /// </summary>
    StructDefineGuiBtnWithFont StrDef;

    void Start()
    {
        buttonfont_chang_img_behav butt_font_img = gameObject.GetComponent<buttonfont_chang_img_behav>();

        StrDef.SpriteNorm = SpriteNorm;
        StrDef.SpriteHover = SpriteHover;
        StrDef.SpritePressed = SpritePressed;
        StrDef.SpriteInActive = SpriteInActive;
        StrDef.characterSize = 0.1f;
        // All four states use the same colour (59, 9, 88 out of 255), so the caption colour does
        // not change on hover, press or inactive.
        StrDef.ColorHover   = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorInActive = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorNormal  = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorPressed = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.fontSize = 15;
        StrDef.fontStyle = FontStyle.Bold;
        StrDef.bCopyTag = false;
        StrDef.bMakeAsChild = true;
        StrDef.fontTemplateType = En_typeFontTemplate.arial_font;
        StrDef.textRotation = Quaternion.identity;
        StrDef.posOffset = Vector3.zero;

        
        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CTitle_Btn_NO_MsgBox");
        // A failed read leaves the caption empty instead of taking an attribute from the failed
        // lookup.
        if (xml_processing.GetLastXmlOperState() == false) { StrDef.Text = string.Empty; }
        else { StrDef.Text = (xml_processing.GetXmlAttrValue("text")); }

        butt_font_img.InitMyButton(StrDef);
        // The title object is fetched only after InitMyButton has run. That title object, not the
        // button itself, is what gets registered for localization.
        GameObject pTmpMsg = butt_font_img.GetTitleTextObj();
        
        xml_processing.SetParamForLocalization(pTmpMsg, En_typeXml.interfaces, "CTitle_Btn_NO_MsgBox", "text");
 
        button_scale_behav btn_scale = gameObject.GetComponent<button_scale_behav>();
        btn_scale.InitMyButton(0.1f, 1.04f);
    }

    /// <summary>
    /// mOnMouseDown is not one of Unity's own message names, so it runs only when invoked by name
    /// from elsewhere. The MsgBox_bgnd_class it calls must sit on the direct parent.
    /// </summary>
    void mOnMouseDown()
    { transform.parent.gameObject.GetComponent<MsgBox_bgnd_class>().OnBtnNoPressed(); }
}

/// <summary>
/// Same setup as the No button, with the CTitle_Btn_OK_MsgBox caption.
/// </summary>
public class Btn_message_box_Ok_class : MonoBehaviour 
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    StructDefineGuiBtnWithFont StrDef;

    void Start()
    {
        buttonfont_chang_img_behav butt_font_img = gameObject.GetComponent<buttonfont_chang_img_behav>();
        
        StrDef.SpriteNorm = SpriteNorm;
        StrDef.SpriteHover = SpriteHover;
        StrDef.SpritePressed = SpritePressed;
        StrDef.SpriteInActive = SpriteInActive;
        StrDef.characterSize = 0.1f;
        StrDef.ColorHover = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorInActive = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorNormal = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorPressed = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.fontSize = 15;
        StrDef.fontStyle = FontStyle.Bold;
        StrDef.bCopyTag = false;
        StrDef.bMakeAsChild = true;
        StrDef.fontTemplateType = En_typeFontTemplate.arial_font;
        StrDef.textRotation = Quaternion.identity;
        StrDef.posOffset = Vector3.zero;

        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CTitle_Btn_OK_MsgBox");
        if (xml_processing.GetLastXmlOperState() == false) { StrDef.Text = string.Empty; }
        else { StrDef.Text = (xml_processing.GetXmlAttrValue("text")); }

        butt_font_img.InitMyButton(StrDef);
        GameObject pTmpMsg = butt_font_img.GetTitleTextObj();

        xml_processing.SetParamForLocalization(pTmpMsg, En_typeXml.interfaces, "CTitle_Btn_OK_MsgBox", "text");
 
        button_scale_behav btn_scale = gameObject.GetComponent<button_scale_behav>();
        btn_scale.InitMyButton(0.1f, 1.04f);
    }

    /// <summary>
    /// Needs MsgBox_bgnd_class on the direct parent, and forwards the press to its OnBtnOkPressed.
    /// </summary>
    void mOnMouseDown()
    { transform.parent.gameObject.GetComponent<MsgBox_bgnd_class>().OnBtnOkPressed(); }
}

/// <summary>
/// Same setup as the No button, with the CTitle_Btn_Yes_MsgBox caption.
/// </summary>
public class Btn_message_box_Yes_class : MonoBehaviour 
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    StructDefineGuiBtnWithFont StrDef;

    void Start()
    {
        buttonfont_chang_img_behav butt_font_img = gameObject.GetComponent<buttonfont_chang_img_behav>();
        
        StrDef.SpriteNorm = SpriteNorm;
        StrDef.SpriteHover = SpriteHover;
        StrDef.SpritePressed = SpritePressed;
        StrDef.SpriteInActive = SpriteInActive;
        StrDef.characterSize = 0.1f;
        StrDef.ColorHover = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorInActive = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorNormal = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.ColorPressed = new Color(59.0f / 255.0f, 9.0f / 255.0f, 88.0f / 255.0f);
        StrDef.fontSize = 15;
        StrDef.fontStyle = FontStyle.Bold;
        StrDef.bCopyTag = false;
        StrDef.bMakeAsChild = true;
        StrDef.fontTemplateType = En_typeFontTemplate.arial_font;
        StrDef.textRotation = Quaternion.identity;
        StrDef.posOffset = Vector3.zero;

        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CTitle_Btn_Yes_MsgBox");
        if (xml_processing.GetLastXmlOperState() == false) { StrDef.Text = string.Empty; }
        else { StrDef.Text = (xml_processing.GetXmlAttrValue("text")); }

        butt_font_img.InitMyButton(StrDef);
        GameObject pTmpMsg = butt_font_img.GetTitleTextObj();

        xml_processing.SetParamForLocalization(pTmpMsg, En_typeXml.interfaces, "CTitle_Btn_Yes_MsgBox", "text");
 
        button_scale_behav btn_scale = gameObject.GetComponent<button_scale_behav>();
        btn_scale.InitMyButton(0.1f, 1.04f);
    }

    /// <summary>
    /// Needs MsgBox_bgnd_class on the direct parent, and forwards the press to its OnBtnYesPressed.
    /// </summary>
    void mOnMouseDown()
    { transform.parent.gameObject.GetComponent<MsgBox_bgnd_class>().OnBtnYesPressed(); }
}
