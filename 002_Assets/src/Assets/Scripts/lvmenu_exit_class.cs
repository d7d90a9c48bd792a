using UnityEngine;

public class lvmenu_exit_class : MonoBehaviour
{
    ManagerGlobaLFunc PMClobalFunc;

    float   TimeMDownFireOnce;

    public Sprite reset_push;
    public Sprite reset_glow;
    public Sprite reset_normal;

    // Use this for initialization
    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
    }

    /// <summary>
    /// OnMouseDown is called when the user has pressed the mouse button while
    /// over the GUIElement or Collider.
    /// </summary>
    void OnMouseDown()
    {
        // Clicks within 0.11 s of the last one are ignored. The timestamp updates even when an
        // IMGUI control holds the mouse.
        if (TimeMDownFireOnce + 0.11f < Time.time)
        {
            if(UnityEngine.GUIUtility.hotControl == 0)
            {
                ManagerSound.PlaySound("click", (int)ManagerGlobaLFunc.En_chanel.FX);
                PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    void reset_back()
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal;
    }

    /// <summary>
    /// Hover swaps this object's own sprite, unlike the menu_mg buttons.
    /// </summary>
    void OnMouseEnter()
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = reset_glow;
    }

    void OnMouseExit()
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
