/*
 * Groups settings for a grid menu of state-dependent buttons, and provides a behaviour that
 * reports the steps of a menu opening sequence to ManagerRenderMenuClass. Three private handlers
 * forward to static callbacks. StartHorizBandMove begins a 0.3-second linear slide along x, and
 * its end is reported through CallOnEndMoveHorizBand.
 */
using UnityEngine;

/// <summary>
/// Holds values only. The button sprites come as three sets of four states each, for the
/// not-access, opened and gamed conditions.
/// </summary>
public class RenderMenuParameters
{
    public string path_opened_btn_texture_set;
    public string path_gamed_btn_texture_set;
    public string path_not_access_btn_texture_set;
    public bool b_use_atlas_for_btn;
    public int num_atlas_opened;
    public int num_atlas_gamed;
    public int num_atlas_not_access;
    public string name_gamed_image_btn;
    public string name_not_access_image_btn;
    public string name_opened_image_btn;

    public Sprite SpriteNorm_notaccess;
    public Sprite SpriteHover_notaccess;
    public Sprite SpritePressed_notaccess;
    public Sprite SpriteInActive_notaccess;
    public Sprite SpriteNorm_opened;
    public Sprite SpriteHover_opened;
    public Sprite SpritePressed_opened;
    public Sprite SpriteInActive_opened;
    public Sprite SpriteNorm_gamed;
    public Sprite SpriteHover_gamed;
    public Sprite SpritePressed_gamed;
    public Sprite SpriteInActive_gamed;

    public bool b_use_font_text;
    public string[] BufFontText;
    public Vector3 v3_offset_text_pos;

    public GameObject[] BufObjButtons;
    public ManagerRenderMenuClass.En_condition_enable Make_case_for_active;
    public Vector3 UpLeftPosBtn;
    public float step_btn_X, step_btn_Y;
    public int count_btn_in_row;
    public int countAllButtons;

    public int[] bufStateButtons;

    public bool b_use_inactive_as_notaccess;

    public string keyDictName;

    public string Name_bgMenuObj;

    public int countDivParts;

    public string sourceLayer;

    public Vector3 offset_pos_v3;

    public MainMenuGlobClass.En_typeSubMenu CurOpenSubMenu;

    public ManagerRenderMenuClass.En_opening_type openType;
}

public class ScrShotRendMenuClass : MonoBehaviour
{
    private int curNumOfPart;
    private float StartTime;
    private const float def_move_time = 0.3f;

    private bool b_opening_horiz_bands;
    private float targetXpos;
    private float startXpos;
    private Vector3 CurPos_v3;

    private void OnEndPartOfScaleOpen()
    {
        // The part number is the text after the last underscore in the object name, so "band_3"
        // reports 3. A name with no underscore is parsed whole, and non-digit text makes int.Parse
        // throw.
        string[] bufStr = gameObject.name.Split('_');
        curNumOfPart = int.Parse(bufStr[bufStr.Length-1]);
        ManagerRenderMenuClass.CallOnEndPartOfScaleOpen(curNumOfPart);
    }

    private void OnEndOfScaleOpen()
    {
        // Sends the number stored by OnEndPartOfScaleOpen on this object; if that has not run yet,
        // 0 is sent.
        ManagerRenderMenuClass.CallOnEndOfLastScaleOpen(curNumOfPart);
    }

    private void OnEndScaleFullImage()
    {
        ManagerRenderMenuClass.CallOnEndCloseFullImage();
    }

    public void StartHorizBandMove(float targXpos)
    {
        StartTime = Time.time;
        b_opening_horiz_bands = true;
        targetXpos = targXpos;
        CurPos_v3 = transform.position;
        startXpos = CurPos_v3.x;
    }

    void Update()
    {
        float f;

        f = (Time.time - StartTime) / def_move_time;

        if (b_opening_horiz_bands)
        {
            if(f < 1f)
            {
                // The slide moves x only, and y and z keep their values from the start. Going from
                // 0 to 6, at 0.15 s f is 0.5, so x is 3.
                CurPos_v3.x = startXpos + (targetXpos - startXpos) * f;
                transform.position = CurPos_v3;
            }
            else
            {
                // Snaps to the exact target so frame timing cannot leave the band short, and
                // clears the flag before the callback so the end is reported once.
                CurPos_v3.x = targetXpos;
                transform.position = CurPos_v3;
                b_opening_horiz_bands = false;
                ManagerRenderMenuClass.CallOnEndMoveHorizBand();
            }
        }
    }
}
