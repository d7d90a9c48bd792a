/*
 * Cancel button of the level menu's continue prompt. An accepted click shows the pressed sprite,
 * plays a sound and fully locks mouse events. After 0.2 s it restores its sprite and queues fades
 * for the prompt's background, buttons and captions. After another 0.2 s it unlocks the mouse.
 * Lock and unlock happen in the same branch, so every lock is paired with an unlock.
 */
using UnityEngine;


public class lvmenu_btn_no_class : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;

    public GameObject text_button_cancel;
    public GameObject trigger_lock;
    public GameObject bg_continue;
    public GameObject btn_ok;
    public GameObject btn_no;
    public GameObject text_btn_ok;
    public GameObject text_btn_no;
    public GameObject text_continue_1;
    public GameObject text_continue_2;
    public Sprite button_push;
    public Sprite button_glow;
    public Sprite button_normal;
    public int num_button;
	private float TimeMDownFireOnce=0.0F;

    // Use this for initialization
    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;


        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_continue");
        string str_n;
        if (xml_processing.GetLastXmlOperState() == true)
        {
            str_n = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            str_n = string.Empty;
        }
        text_button_cancel.GetComponent<TextMesh>().text = str_n;


    }
	

	void OnMouseDown()
	{
        // Clicks within 0.11 s of the last accepted one are ignored. The time is stamped even when
        // a GUI control holds the mouse.
        if (TimeMDownFireOnce + 0.11 < Time.time)
        {
		// Acts only when no IMGUI control has captured the mouse.
		if (GUIUtility.hotControl == 0)
		{
			GetComponent<SpriteRenderer>().sprite = button_push;
			ManagerSound.PlaySound("reset", 2);
			Invoke("reset_back",0.2f);
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			}
			TimeMDownFireOnce = Time.time;
		}
	}
	
	void reset_back()
	{
		GetComponent<SpriteRenderer>().sprite = button_normal;
	    ManagerPackOperation.QueueAppearDisappearSprite(bg_continue, 0.2f, 0f, false, false, true, false);
	    ManagerPackOperation.QueueAppearDisappearSprite(btn_ok, 0.2f, 0f, false, false, true, false);
	    ManagerPackOperation.QueueAppearDisappearSprite(btn_no, 0.2f, 0f, false, false, true, false);
	    ManagerPackOperation.QueueAppearDisappearSprite(text_btn_ok, 0.2f, 0f, false, false, false, false);
	    ManagerPackOperation.QueueAppearDisappearSprite(text_btn_no, 0.2f, 0f, false, false, false, false);
	    ManagerPackOperation.QueueAppearDisappearSprite(text_continue_1, 0.2f, 0f, false, false, false, false);
	    ManagerPackOperation.QueueAppearDisappearSprite(text_continue_2, 0.2f, 0f, false, false, false, false);
		
		// Delayed 0.2 s after reset_back, so the mouse stays locked for about 0.4 s after the
		// click.
		Invoke("unlock",0.2f);
	}
	
	void OnMouseEnter()
	{
		GetComponent<SpriteRenderer>().sprite = button_glow;
	}
	
	void OnMouseExit()
	{
		// A button whose AchievStates entry is 0 keeps the glow sprite on exit.
		// PStrSave_scene_main_menu starts null and must be assigned before this runs.
		if ( UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0) {return;}
		
		GetComponent<SpriteRenderer>().sprite = button_normal;
	}
	
	void unlock()
	{
        //отлочивание кликов мыши в сцене
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
	}
	
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
