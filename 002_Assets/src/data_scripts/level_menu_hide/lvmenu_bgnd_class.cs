/*
 * Builds the level menu. It fills the two continue-prompt captions from the interfaces XML, places
 * def_level_menu_count clones of button_temp on a grid, and decides whether to show the continue
 * prompt. The prompt appears only when the game mode is unchanged since the last visit and
 * sub_level is not 1. A changed mode instead stores the new mode and resets sub_level to 0.
 */
using UnityEngine;

public class lvmenu_bgnd_class : MonoBehaviour {

    public GameObject button_temp;
    public GameObject trigger_lock;
    public GameObject bg_continue;
    public GameObject btn_ok;
    public GameObject btn_no;
    public GameObject text_btn_ok;
    public GameObject text_btn_no;
    public GameObject text_continue_1;
    public GameObject text_continue_2;

    public float[] Xpos_kletka;
    public float[] Ypos_kletka;

    private float Sdvig;
    private float Sdvig_y;
	// Use this for initialization
	void Start () {

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text1_continue");
        string str_n;
        // A failed tag read leaves the caption empty.
        if (xml_processing.GetLastXmlOperState() == true)
        {
            str_n = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            str_n = string.Empty;
        }
        text_continue_1.GetComponent<TextMesh>().text = str_n;


        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text2_continue");
        if (xml_processing.GetLastXmlOperState() == true)
       {
            str_n = xml_processing.GetXmlAttrValue("name");
       }
       else
       {
            str_n = string.Empty;
       }
        text_continue_2.GetComponent<TextMesh>().text = str_n;

      // The grid below fills at most 5 rows of 8, which is 40 slots.
      Xpos_kletka = new float[UserDefinedClass.def_level_menu_count];
      Ypos_kletka = new float[UserDefinedClass.def_level_menu_count];

      Xpos_kletka[0] = -4.2f; //начальные координаты
      Ypos_kletka[0] = 2.1F;

      Sdvig = 1.2f;
      Sdvig_y = 1.2F;

      int cnt_k = 0;
      int cnt_n = 0;
      int def_level = 0;
     
      // Slots run row by row with index cnt_n + cnt_k*8, x growing by Sdvig per column and y
      // falling by Sdvig_y per row. For example, slot 9 (row 1, column 1) lands at (-4.2+1.2,
      // 2.1-1.2) = (-3.0, 0.9).
      for (cnt_k = 0; cnt_k <= 4; cnt_k++)
      {
          // Both checks stop once def_level_menu_count slots are placed, so a smaller count ends
          // mid-row.
          if (def_level >= UserDefinedClass.def_level_menu_count) { break; }
          for (cnt_n = 0; cnt_n <= 7; cnt_n++)
          {
              Xpos_kletka[cnt_n + cnt_k * 8] = Xpos_kletka[0] + cnt_n * Sdvig;
              Ypos_kletka[cnt_n + cnt_k * 8] = Ypos_kletka[0] - cnt_k * Sdvig_y;
              def_level++;
              if (def_level >= UserDefinedClass.def_level_menu_count) { break; }
          }
      }

      for (cnt_n = 0; cnt_n <= UserDefinedClass.def_level_menu_count-1; cnt_n++)
      {
          // Each clone gets its own index through num_button and is activated on its own, so the
          // template can stay inactive.
          GameObject Go_temp = (GameObject)Instantiate(button_temp); //клонирование кнопок
          Go_temp.transform.position = new Vector3(Xpos_kletka[cnt_n], Ypos_kletka[cnt_n], 185f); 
          Go_temp.GetComponent<lvmenu_button_class>().num_button = cnt_n;
          Go_temp.SetActive(true);

      }

    // Because 0 is raised to 1 here, with an unchanged mode the prompt shows only when sub_level
    // holds some value other than 0 or 1.
    if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level==0)
    {
        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level=1;
    }


    // After a mode change sub_level is 0, so the next visit in that mode turns it into 1 and shows
    // no prompt.
    if (ManagerGlobaLFunc.PStrCurThrowScenes.old_game_mode != ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
    {
        ManagerGlobaLFunc.PStrCurThrowScenes.old_game_mode=ManagerGlobaLFunc.PStrCurThrowScenes.game_mode;
        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level=0;
    }
    else
    {
           if (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level!=1)
           {
               bg_continue.SetActive(true);
               btn_ok.SetActive(true);
               btn_no.SetActive(true);
               text_btn_ok.SetActive(true);
               text_btn_no.SetActive(true);
               text_continue_1.SetActive(true);
               text_continue_2.SetActive(true);
           }
    }

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
