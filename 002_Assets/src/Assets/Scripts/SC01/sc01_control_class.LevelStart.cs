/*
 * Sets up the sc01 game scene when it loads, then builds each level on a short delay. Start caches
 * component references and reads label text from XML. It fills index-addressed sprite and object
 * tables and allocates per-cell buffers. It also takes the level and sub-level from the
 * cross-scene struct, fully locks mouse input and schedules sc01_start_level one second later.
 * sc01_start_level restores board, tile and flower state from the saved main-menu struct when the
 * sub-level is not 1, then lays out cell positions, sizes the input triggers and runs the board
 * processing. Three event callbacks react to the game afterwards: water finishing a cell, the last
 * shot ending its flight, and a shot destroying a piece. They unlock input, remove pieces and
 * award flower rewards.
 */
using UnityEngine;
using UnityEngine.Events;


public partial class sc01_control_class : sceneTemplateClass {


    private void Start() {
        // f_match3 is 1 for game_mode 3 and above and 0 below it. Later steps use it to choose the
        // _m3 save arrays, to hide the main trigger and to skip the delayed arrow generation.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode >= 3)  {
            f_match3 = 1;
        }
        else  {
            f_match3 = 0;
        }

        
        // The global manager instance is cached here because GetSaveSceneStruct is called on it a
        // few lines below.
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        Pliquid_control_class = liquid_obj.GetComponent<liquid_control_class>();
        Peffect = effect_obj.GetComponent<control_effect_clearit8_class>();
        
        // The main-menu save struct is loaded only when the static field is still null, so later
        // scene loads reuse the same object. sc01_start_level reads resumed board and flower
        // states from it.
        if(UserDefinedClass.PStrSave_scene_main_menu == null)
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu) PMClobalFunc.GetSaveSceneStruct("main_menu");
        
        Pataka = ataka_obj.GetComponent<sc01_ataka_class>();
        Pinit = init_obj.GetComponent<sc01_init_class>();
        Pgena = generator_obj.GetComponent<sc01_object_generator>();

        // Each label reads one tag from the interfaces XML. When the read fails,
        // GetLastXmlOperState is false and the label gets an empty string instead of an attribute
        // from an earlier read.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text1_reset");
        string s= (xml_processing.GetLastXmlOperState())? xml_processing.GetXmlAttrValue("name") : string.Empty;
        text_reset_1.GetComponent<TextMesh>().text = s;

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text2_reset");
        s= (xml_processing.GetLastXmlOperState())? xml_processing.GetXmlAttrValue("name") : string.Empty;
        text_reset_2.GetComponent<TextMesh>().text = s;

        // Each colour table has 8 slots, and only indices 1 to 7 are filled, so an index maps
        // straight to its sprite. For example, index 5 gives the red variant, and slot 0 stays
        // null.
        mas_trezubez_left = new Sprite[8];
        mas_trezubez_left[1]=trezubez_left_blue;
        mas_trezubez_left[2]=trezubez_left_green;
        mas_trezubez_left[3]=trezubez_left_yellow;
        mas_trezubez_left[4]=trezubez_left_purple;
        mas_trezubez_left[5]=trezubez_left_red;
        mas_trezubez_left[6]=trezubez_left_white;
        mas_trezubez_left[7]=trezubez_left_orange;

        mas_trezubez_right = new Sprite[8];
        mas_trezubez_right[1]=trezubez_right_blue;
        mas_trezubez_right[2]=trezubez_right_green;
        mas_trezubez_right[3]=trezubez_right_yellow;
        mas_trezubez_right[4]=trezubez_right_purple;
        mas_trezubez_right[5]=trezubez_right_red;
        mas_trezubez_right[6]=trezubez_right_white;
        mas_trezubez_right[7]=trezubez_right_orange;

        mas_trezubez_up = new Sprite[8];
        mas_trezubez_up[1]=trezubez_up_blue;
        mas_trezubez_up[2]=trezubez_up_green;
        mas_trezubez_up[3]=trezubez_up_yellow;
        mas_trezubez_up[4]=trezubez_up_purple;
        mas_trezubez_up[5]=trezubez_up_red;
        mas_trezubez_up[6]=trezubez_up_white;
        mas_trezubez_up[7]=trezubez_up_orange;


        mas_trezubez_down = new Sprite[8];
        mas_trezubez_down[1]=trezubez_down_blue;
        mas_trezubez_down[2]=trezubez_down_green;
        mas_trezubez_down[3]=trezubez_down_yellow;
        mas_trezubez_down[4]=trezubez_down_purple;
        mas_trezubez_down[5]=trezubez_down_red;
        mas_trezubez_down[6]=trezubez_down_white;
        mas_trezubez_down[7]=trezubez_down_orange;

        mas_rogatka = new Sprite[8];
        mas_rogatka[1]=rogatka_blue;
        mas_rogatka[2]=rogatka_green;
        mas_rogatka[3]=rogatka_yellow;
        mas_rogatka[4]=rogatka_purple;
        mas_rogatka[5]=rogatka_red;
        mas_rogatka[6]=rogatka_white;
        mas_rogatka[7]=rogatka_orange;
        f_ramka_anim = 0;

        // The three wall tables have 17 slots each, with variants stored at 1 to 16, so variant n
        // is read at index n and slot 0 stays null.
        mas_sprite_stena_60 = new Sprite[17];

        mas_sprite_stena_61 = new Sprite[17];

        mas_sprite_stena_62 = new Sprite[17];


        mas_sprite_stena_60[1]= stena_60_1;
        mas_sprite_stena_60[2]= stena_60_2;
        mas_sprite_stena_60[3]= stena_60_3;
        mas_sprite_stena_60[4]= stena_60_4;
        mas_sprite_stena_60[5]= stena_60_5;
        mas_sprite_stena_60[6]= stena_60_6;
        mas_sprite_stena_60[7]= stena_60_7;
        mas_sprite_stena_60[8]= stena_60_8;
        mas_sprite_stena_60[9]= stena_60_9;
        mas_sprite_stena_60[10]= stena_60_10;
        mas_sprite_stena_60[11]= stena_60_11;
        mas_sprite_stena_60[12]= stena_60_12;
        mas_sprite_stena_60[13]= stena_60_13;
        mas_sprite_stena_60[14]= stena_60_14;
        mas_sprite_stena_60[15]= stena_60_15;
        mas_sprite_stena_60[16]= stena_60_16;

        mas_sprite_stena_61[1]= stena_61_1;
        mas_sprite_stena_61[2]= stena_61_2;
        mas_sprite_stena_61[3]= stena_61_3;
        mas_sprite_stena_61[4]= stena_61_4;
        mas_sprite_stena_61[5]= stena_61_5;
        mas_sprite_stena_61[6]= stena_61_6;
        mas_sprite_stena_61[7]= stena_61_7;
        mas_sprite_stena_61[8]= stena_61_8;
        mas_sprite_stena_61[9]= stena_61_9;
        mas_sprite_stena_61[10]= stena_61_10;
        mas_sprite_stena_61[11]= stena_61_11;
        mas_sprite_stena_61[12]= stena_61_12;
        mas_sprite_stena_61[13]= stena_61_13;
        mas_sprite_stena_61[14]= stena_61_14;
        mas_sprite_stena_61[15]= stena_61_15;
        mas_sprite_stena_61[16]= stena_61_16;

        mas_sprite_stena_62[1]= stena_62_1;
        mas_sprite_stena_62[2]= stena_62_2;
        mas_sprite_stena_62[3]= stena_62_3;
        mas_sprite_stena_62[4]= stena_62_4;
        mas_sprite_stena_62[5]= stena_62_5;
        mas_sprite_stena_62[6]= stena_62_6;
        mas_sprite_stena_62[7]= stena_62_7;
        mas_sprite_stena_62[8]= stena_62_8;
        mas_sprite_stena_62[9]= stena_62_9;
        mas_sprite_stena_62[10]= stena_62_10;
        mas_sprite_stena_62[11]= stena_62_11;
        mas_sprite_stena_62[12]= stena_62_12;
        mas_sprite_stena_62[13]= stena_62_13;
        mas_sprite_stena_62[14]= stena_62_14;
        mas_sprite_stena_62[15]= stena_62_15;
        mas_sprite_stena_62[16]= stena_62_16;


        // The border table follows the same layout as the wall tables: 17 slots, with trava_1 to
        // trava_16 at indices 1 to 16.
        mas_sprite_bordur= new Sprite[17];
        mas_sprite_bordur[1]= trava_1; 
        mas_sprite_bordur[2]= trava_2; 
        mas_sprite_bordur[3]= trava_3; 
        mas_sprite_bordur[4]= trava_4; 
        mas_sprite_bordur[5]= trava_5; 
        mas_sprite_bordur[6]= trava_6; 
        mas_sprite_bordur[7]= trava_7; 
        mas_sprite_bordur[8]= trava_8; 
        mas_sprite_bordur[9]= trava_9; 
        mas_sprite_bordur[10]= trava_10; 
        mas_sprite_bordur[11]= trava_11; 
        mas_sprite_bordur[12]= trava_12; 
        mas_sprite_bordur[13]= trava_13; 
        mas_sprite_bordur[14]= trava_14; 
        mas_sprite_bordur[15]= trava_15; 
        mas_sprite_bordur[16]= trava_16; 
        // декора
        mas_sprite_decor= new Sprite[9];
        // Unlike the tables above, the decor table is zero-based, so index i holds decor_(i+1).
        // For example, index 8 holds decor_9.
        mas_sprite_decor[0]= decor_1; 
        mas_sprite_decor[1]= decor_2; 
        mas_sprite_decor[2]= decor_3; 
        mas_sprite_decor[3]= decor_4; 
        mas_sprite_decor[4]= decor_5; 
        mas_sprite_decor[5]= decor_6; 
        mas_sprite_decor[6]= decor_7; 
        mas_sprite_decor[7]= decor_8; 
        mas_sprite_decor[8]= decor_9;     



        // With atribut_total at 93, the objects sit at indices 1 to 92 and index 0 stays null. The
        // position loop further down starts at 1 to match this.
        atribut_total= 93;
        mas_atribut= new GameObject[atribut_total];
        mas_atribut[1]= atribut_01;
        mas_atribut[2]= atribut_02;
        mas_atribut[3]= atribut_03;
        mas_atribut[4]= atribut_04;
        mas_atribut[5]= atribut_05;
        mas_atribut[6]= atribut_06;
        mas_atribut[7]= atribut_07;
        mas_atribut[8]= atribut_08;
        mas_atribut[9]= atribut_09;
        mas_atribut[10]= atribut_10;
        mas_atribut[11]= atribut_11;
        mas_atribut[12]= atribut_12;
        mas_atribut[13]= atribut_13;
        mas_atribut[14]= atribut_14;
        mas_atribut[15]= atribut_15;
        mas_atribut[16]= atribut_16;
        mas_atribut[17]= atribut_17;
        mas_atribut[18]= atribut_18;
        mas_atribut[19]= atribut_19;
        mas_atribut[20]= atribut_20;
        mas_atribut[21]= atribut_21;
        mas_atribut[22]= atribut_22;
        mas_atribut[23]= atribut_23;
        mas_atribut[24]= atribut_24;
        mas_atribut[25]= atribut_25;
        mas_atribut[26]= atribut_26;
        mas_atribut[27]= atribut_27;
        mas_atribut[28]= atribut_28;
        mas_atribut[29]= atribut_29;
        mas_atribut[30]= atribut_30;
        mas_atribut[31]= atribut_31;
        mas_atribut[32]= atribut_32;
        mas_atribut[33]= atribut_33;
        mas_atribut[34]= atribut_34;
        mas_atribut[35]= atribut_35;
        mas_atribut[36]= atribut_36;
        mas_atribut[37]= atribut_37;
        mas_atribut[38]= atribut_38;
        mas_atribut[39]= atribut_39;
        mas_atribut[40]= atribut_40;
        mas_atribut[41]= atribut_41;
        mas_atribut[42]= atribut_42;
        mas_atribut[43]= atribut_43;
        mas_atribut[44]= atribut_44;
        mas_atribut[45]= atribut_45;
        mas_atribut[46]= atribut_46;
        mas_atribut[47]= atribut_47;
        mas_atribut[48]= atribut_48;
        mas_atribut[49]= atribut_49;
        mas_atribut[50]= atribut_50;
        mas_atribut[51]= atribut_51;
        mas_atribut[52]= atribut_52;
        mas_atribut[53]= atribut_53;
        mas_atribut[54]= atribut_54;
        mas_atribut[55]= atribut_55;
        mas_atribut[56]= atribut_56;
        mas_atribut[57]= atribut_57;
        mas_atribut[58]= atribut_58;
        mas_atribut[59]= atribut_59;
        mas_atribut[60]= atribut_60;
        mas_atribut[61]= atribut_61;
        mas_atribut[62]= atribut_62;
        mas_atribut[63]= atribut_63;
        mas_atribut[64]= atribut_64;
        mas_atribut[65]= atribut_65;
        mas_atribut[66]= atribut_66;
        mas_atribut[67]= atribut_67;
        mas_atribut[68]= atribut_68;
        mas_atribut[69]= atribut_69;
        mas_atribut[70]= atribut_70;
        mas_atribut[71]= atribut_71;
        mas_atribut[72]= atribut_72;
        mas_atribut[73]= atribut_73;
        mas_atribut[74]= atribut_74;
        mas_atribut[75]= atribut_75;
        mas_atribut[76]= atribut_76;
        mas_atribut[77]= atribut_77;
        mas_atribut[78]= atribut_78;
        mas_atribut[79]= atribut_79;
        mas_atribut[80]= atribut_80;
        mas_atribut[81]= atribut_81;
        mas_atribut[82]= atribut_82;
        mas_atribut[83]= atribut_83;
        mas_atribut[84]= atribut_84;
        mas_atribut[85]= atribut_85;
        mas_atribut[86]= atribut_86;
        mas_atribut[87]= atribut_87;
        mas_atribut[88]= atribut_88;
        mas_atribut[89]= atribut_89;
        mas_atribut[90]= atribut_90;
        mas_atribut[91]= atribut_91;
        mas_atribut[92]= atribut_92;


        // mas_sprite is a sparse 100-slot table keyed by cell code. Codes 1 to 7, 60 to 65, 67 to
        // 72, 80 to 85, 91 and 92 are filled, and every other slot, including 66, stays null.
        mas_sprite= new Sprite[100];
        mas_sprite[1] = sprite_1;  
        mas_sprite[2] = sprite_2; 
        mas_sprite[3] = sprite_3; 
        mas_sprite[4] = sprite_4;  
        mas_sprite[5] = sprite_5; 
        mas_sprite[6] = sprite_6; 
        mas_sprite[7] = sprite_7; 

        mas_sprite[60] = stena_60; 
        mas_sprite[61] = stena_61; 
        mas_sprite[62] = stena_62; 
        mas_sprite[63] = stena_63; 
        mas_sprite[64] = stena_64; 
        mas_sprite[65] = stena_65; 
        mas_sprite[67] = stena_67; 
        mas_sprite[68] = stena_68; 
        mas_sprite[69] = stena_69; 
        mas_sprite[70] = stena_70; 
        mas_sprite[71] = stena_71; 
        mas_sprite[72] = stena_72; 

        mas_sprite[80] = border_80; 
        mas_sprite[81] = border_81; 
        mas_sprite[82] = border_82; 
        mas_sprite[83] = border_83; 
        mas_sprite[84] = border_84; 
        mas_sprite[85] = border_85; 


        mas_sprite[92]=kirpich;
        mas_sprite[91] =alpha;


        // The flower, fish and small-flower tables are zero-based with 10 entries each. This
        // matches the loops over 0 to 9 that pair flower a with row a of buf_cvetok_board.
        mas_cvetok_pole= new GameObject[10];
        mas_cvetok_pole[0]= cvetok_0;
        mas_cvetok_pole[1]= cvetok_1;
        mas_cvetok_pole[2]= cvetok_2;
        mas_cvetok_pole[3]= cvetok_3;
        mas_cvetok_pole[4]= cvetok_4;
        mas_cvetok_pole[5]= cvetok_5;
        mas_cvetok_pole[6]= cvetok_6;
        mas_cvetok_pole[7]= cvetok_7;
        mas_cvetok_pole[8]= cvetok_8;
        mas_cvetok_pole[9]= cvetok_9;
        
        mas_fish_pole= new GameObject[10];
        mas_fish_pole[0]= fish_0;
        mas_fish_pole[1]= fish_1;
        mas_fish_pole[2]= fish_2;
        mas_fish_pole[3]= fish_3;
        mas_fish_pole[4]= fish_4;
        mas_fish_pole[5]= fish_5;
        mas_fish_pole[6]= fish_6;
        mas_fish_pole[7]= fish_7;
        mas_fish_pole[8]= fish_8;
        mas_fish_pole[9]= fish_9; 

        // Row a of this 10 by 12 grid belongs to flower a. water_call_back scans every entry for
        // the cell number reported when water fills a cell.
        buf_cvetok_board= new int[10,12];


        mas_cvetok_small= new GameObject[10];
        mas_cvetok_small[0]= cvetok_small_0;
        mas_cvetok_small[1]= cvetok_small_1;
        mas_cvetok_small[2]= cvetok_small_2;
        mas_cvetok_small[3]= cvetok_small_3;
        mas_cvetok_small[4]= cvetok_small_4;
        mas_cvetok_small[5]= cvetok_small_5;
        mas_cvetok_small[6]= cvetok_small_6;
        mas_cvetok_small[7]= cvetok_small_7;
        mas_cvetok_small[8]= cvetok_small_8;
        mas_cvetok_small[9]= cvetok_small_9;



        buf_cvetok_complete= new int[10];
        buf_cvetok_poyavilsya= new int[10];
        buf_cvetok_time= new int[10];
        buf_cvetok_place= new int[10];

        // Sdvig is the cell spacing in world units, and x_min, y_min is the first cell's position.
        // sc01_start_level places column a, row b at (x_min + a*0.6, y_min - b*0.6).
        Sdvig = 0.6f;
        x_min = -4.8f;
        y_min = 2.46f;



        num_selected = 0;
        // total is 4000 only to size these per-cell buffers. sc01_start_level then overwrites
        // total with max_x*max_y, but these arrays keep 4000 slots, so a board must fit within
        // 4000 cells.
        total = 4000;
        Buf_Index = new int[total];
        Buf_Index_plitka= new int[total];
        Buf_plitka_tuman= new int[total];
        Buf_stena_1=new int[total];
        Buf_stena_2=new int[total];
        Buf_stena_3=new int[total];
        Buf_MoveState= new int[total];

        mas_ramka =new GameObject[total];
        mas_dark =new GameObject[total];

        Xpos_kletka = new float[total];
        Ypos_kletka = new float[total];

        mas_fishka = new GameObject[total];
        mas_plitka = new GameObject[total];
        mas_tuman = new GameObject[total];

        Combination= new int[total];
        Buf_ident_tri= new int[total];
        Index_Place_Bomb= new int[total];
        
        // Entries 1 to 6 start equal to their index and entry 0 stays 0, and these values are set
        // before generate_color_maximum runs.
        mas_color_maximum= new int[7];
        mas_color_maximum[6] = 6;
        mas_color_maximum[5] = 5;
        mas_color_maximum[4] = 4;
        mas_color_maximum[3] = 3;
        mas_color_maximum[2] = 2;
        mas_color_maximum[1] = 1;

        generate_color_maximum();
        // One screen is 17 by 11 cells. Buf_ident and mas_fishka_selected get 17*11+1 = 188 slots,
        // so cell indices 0 to 187 fit, while Buf_bomb_in_vzryv gets 187.
        screen_size_x = 17;
        screen_size_y = 11;

        Buf_ident= new int[screen_size_x*screen_size_y+1];
        mas_fishka_selected = new int[screen_size_x*screen_size_y+1];
        Buf_bomb_in_vzryv = new int[screen_size_x*screen_size_y];


        moving = 1;


        // The direction arrow is shrunk and placed at a fixed offset from the current camera
        // position. It is hidden further down until it is used.
        strelka_direction.transform.localScale = new Vector3(0.45f, 0.45f, 1f);
        strelka_direction.transform.position = new Vector3(this.main_camera.transform.position.x-1.03f, this.main_camera.transform.position.y+3.32f, 145);


        // The level caption comes from the notes XML, and the label is blanked if the tag could
        // not be read.
        xml_processing.ReadTagFromXmlFile(En_typeXml.notes, "text_level");
        if (xml_processing.GetLastXmlOperState())   {
            s = xml_processing.GetXmlAttrValue("text");
        }
        else   {
            s = string.Empty;
        }
        text_level_begin.GetComponent<TextMesh>().text = s;

        // A non-zero is_level_menu carries the level chosen from the menu. It becomes the level,
        // is written back to the shared struct, and forces sub_level to 1. For example,
        // is_level_menu 7 gives level 7 and sub_level 1. A value of 0 takes both numbers from the
        // struct unchanged.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu == 0)
            level = ManagerGlobaLFunc.PStrCurThrowScenes.level;
        else {
            level = ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu;
            ManagerGlobaLFunc.PStrCurThrowScenes.level = level;
        }

        if (ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu == 0)
            sub_level = ManagerGlobaLFunc.PStrCurThrowScenes.sub_level;
        else {
            sub_level = 1;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = 1;
        }

        // Mouse input is fully locked from here. Within this code, end_of_fly is the place that
        // unlocks it.
        ControlMouseEvents.SetReferenceLocalBigLockTrigger(trigger_lock); 
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

        strelka_direction.SetActive(false);
        // sc01_start_level runs one second after Start. The arrow generator is scheduled for 10
        // seconds only when f_match3 is 0.
        Invoke("sc01_start_level",1f);
        if (f_match3 == 0)
            Invoke("sc01_generate_strelka",10f);
        
        f_pokaz_after_ne_snachala =0;



        f_sound_sdvig = 0;
        x_atribut = new float[atribut_total];
        y_atribut = new float[atribut_total];

        // Stores the starting position of each attribute object, beginning at 1 because slot 0 is
        // null.
        for(int a=1;a<atribut_total;a=a+1)    {
            x_atribut[a]=mas_atribut[a].transform.position.x;
            y_atribut[a]=mas_atribut[a].transform.position.y;
        }



        // Clears the flower grid and flags so that nothing from earlier state counts as watered or
        // complete.
        for(int a=0;a<=9;a=a+1)   {
            for(int b=0;b<=11;b=b+1)    {
                buf_cvetok_board[a,b]=0;
            }
        }


        for(int a=0;a<=9;a=a+1)   {
            buf_cvetok_poyavilsya[a]=0;
            buf_cvetok_complete[a]=0;
        }        

        // events
        liquid_control_class.EventEndCellFilling.AddListener(water_call_back);
        // These listeners, together with the one added on the line above, are added to type-level
        // events each time Start runs, and nothing here removes them.
        control_effect_clearit8_class.EventLastShotFly.AddListener(end_of_fly);
        control_effect_clearit8_class.EventItemDestroyedByShot.AddListener(kill_of_fly);
    }


    /// <summary>
    /// Acts only while first_end_of_fly is 0 and then sets it to 1, so repeated events do nothing
    /// while the flag stays 1. The call unlocks the mouse, clears f_strela_shoot and counts down
    /// uslovie_padeniya.
    /// </summary>
    void end_of_fly(int a) {
        if (first_end_of_fly == 0) {
            first_end_of_fly = 1;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

            f_strela_shoot=0;
            // sc01_move runs only when this decrement brings the counter to exactly 0. For
            // example, a counter of 1 becomes 0 and triggers the move, while 2 becomes 1 and
            // waits.
            uslovie_padeniya--;
            if (uslovie_padeniya==0)
                sc01_move();
        }
    }

    /// <summary>
    /// Maps the destroyed object back to its cell through number_fishka, then clears that cell and
    /// hides the object.
    /// </summary>
    void kill_of_fly(GameObject trans_obj) {
        int a = trans_obj.GetComponent<sc01_fishka_class>().number_fishka;

        // Cells holding code 69 keep their tile, and every other code gets its tile deleted first.
        if (Buf_Index[a]!= 69)
            delete_plitka(a,1);


        // onScalingPackEnd is called only when the object was still in the scaling queue and
        // RemoveFromQueueScalingPack reports removing it.
        if (ManagerPackOperation.RemoveFromQueueScalingPack(trans_obj, false))    {
            trans_obj.GetComponent<sc01_fishka_class>().onScalingPackEnd();
        }
        trans_obj.SetActive(false);

        // The cell code is set to 0 only after the tile step, because that step tests the old
        // code.
        Buf_Index[a]=0;

        ManagerSound.PlaySound("ExplosionShock2",2);
    }


    void play_sound_level() {
        ManagerSound.PlaySound("new_level",2);
    }



    /// <summary>
    /// Builds the level once Start's delayed Invoke fires. game_mode 2 uses 8 random colours, and
    /// modes 0, 1, 3 and 4 use 7. Any other mode keeps whatever value num_random_colors already
    /// had.
    /// </summary>
    public void sc01_start_level() {
        Pinit.sc01_new_level();
        if ((ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)||(ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 1))   {
            num_random_colors = 7;
        }
        
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 2)   {
            num_random_colors = 8;
        }
        
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 3)   {
            num_random_colors = 7;
        }
        
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 4)   {
            num_random_colors = 7;
        }
        
        // sub_level
        if (sub_level != 1)    {
            // For a resumed sub-level, board codes, tile codes and flower completion flags come
            // from the save, reading indices 0 to max_index inclusive. Match-3 modes read the
            // separate _m3 arrays.
            if (f_match3 == 0)    {
                for(int a=0;a<=max_index;a=a+1)    {
                    Buf_Index[a] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates[a];
                    Buf_Index_plitka[a] = UserDefinedClass.PStrSave_scene_main_menu.IndexPlitkaStates[a];
                }

                for(int a=0;a<=9;a=a+1)   {
                    buf_cvetok_complete[a] = UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_complete[a];
                }                
            }
            else    {
                for(int a=0;a<=max_index;a=a+1)    {
                    Buf_Index[a] = UserDefinedClass.PStrSave_scene_main_menu.IndexStates_m3[a];
                    // Saved match-3 codes are reduced before use. Codes 40 to 49 and 50 to 58 keep
                    // only their units digit, and 59 becomes 1. For example, 43 becomes 3, 55
                    // becomes 5 and 59 becomes 1. The test for 59 comes before the general 50s
                    // test, which would otherwise turn it into 9.
                    if (Buf_Index[a]/10==4)
                        Buf_Index[a]= Buf_Index[a] % 10;
                    else if (Buf_Index[a]==59)
                        Buf_Index[a]= 1;
                    else if (Buf_Index[a]/10==5)
                        Buf_Index[a]= Buf_Index[a] % 10;


                    Buf_Index_plitka[a] = UserDefinedClass.PStrSave_scene_main_menu.IndexPlitkaStates_m3[a];
                }

                for(int a=0;a<=9;a=a+1)   {
                    buf_cvetok_complete[a] = UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_complete_m3[a];
                }                
            }
        }

        // Copies the current buf_cvetok_time values into each flower's timer. The saved times for
        // modes 1 and 4 are loaded later, after sc01_new_cvetok.
        for(int a=0;a<=9;a=a+1)   {
            mas_cvetok_pole[a].GetComponent<sc01_cvetok_anim_class>().timer = buf_cvetok_time[a];
        }


        // Flowers with state 1 or 2 are both drawn as complete, but only state 1 shows the small
        // icon and is counted. The medal appears only when all 10 flowers are in state 1.
        int step=0;
        // cvetochki
        for(int a=0;a<=9;a=a+1)   {
            if ((buf_cvetok_complete[a]==1)||(buf_cvetok_complete[a]==2))    {
                mas_cvetok_pole[a].GetComponent<sc01_cvetok_anim_class>().cvetok_set_complete();
                if (buf_cvetok_complete[a]==1) {
                    mas_cvetok_small[a].SetActive(true);
                    step =step +1;
                }
            }
        }
        if (step==10) {
            medal.SetActive(true);
        }
        digit_level_begin.GetComponent<TextMesh>().text = level.ToString();

        Invoke("play_sound_level",1f);
        ManagerPackOperation.QueueAppearDisappearSprite(info_begin,0.3f,1f,true);


        // The board size is the screen size times the number of screens. For example, 2 screens
        // across and 1 down give max_x 34, max_y 11 and total 374.
        max_x = screen_size_x*num_screens_x;  
        max_y = screen_size_y*num_screens_y;
        total = max_x*max_y;


        mas_begins = new int[screen_size_y];


        Xpos_kletka[0]= x_min;
        Ypos_kletka[0]= y_min;

        // Cells are stored row by row at index a + b*max_x. With max_x 17, cell 20 is column 3,
        // row 1, at (-4.8 + 1.8, 2.46 - 0.6) = (-3.0, 1.86).
        for(int b=0;b<=max_y-1;b=b+1) { 
            for(int a=0;a<=max_x-1;a=a+1)   { 
                Xpos_kletka[a+(b)*max_x]=Xpos_kletka[0]+a*Sdvig;
                Ypos_kletka[a+(b)*max_x]=Ypos_kletka[0]-b*Sdvig;
            }
        }



        Pinit.sc01_new_cvetok();

        // sub_level
        if (sub_level != 1)    {
            // Flower timers are restored only for resumed sub-levels in mode 1 or mode 4, each
            // mode from its own save array.
            if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 1)   {
                for(int a=0;a<=9;a=a+1)   {
                    buf_cvetok_time[a] = UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_time[a];
                }
            }
            
            
            if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 4)   {
                for(int a=0;a<=9;a=a+1)   {
                    buf_cvetok_time[a] = UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_time_m3[a];
                }
            }
        }



        // The local window starts as the first screen, columns 0 to 16 and rows 0 to 10, and
        // covers all total cells.
        local_min_y =0;
        local_min_x =0;
        local_max_y =  screen_size_y-1;
        local_max_x = screen_size_x-1;
        local_total= total;



        // These buffers are sized by the board's final total, not by 4000.
        Buf_Equal = new int[total];
        Buf_Equal_old = new int[total];

        Buf_provereno=new int[total];
        Buf_vidimo=new int[total];


        num_mas_equal =0;
        num_mas_equal_old =0;



        // The trigger is scaled to max_x by max_y cells and centred midway between the first and
        // last cell positions. For a 17 by 11 board, that is 10.2 by 6.6 units at x = -4.8 + 9.6/2
        // = 0 and y = (2.46 + (-3.54))/2 = -0.54.
        trigger_main.transform.localScale = new Vector3(max_x*Sdvig, max_y*Sdvig, 1f);
        trigger_main.transform.position = new Vector3(Xpos_kletka[0]+(Xpos_kletka[max_x-1]-Xpos_kletka[0])/2, (Ypos_kletka[max_y*max_x-1]+Ypos_kletka[0])/2, 180f);
        
        // In match-3 modes the main trigger is turned off after it has been sized.
        if (f_match3 == 1)  {
            trigger_main.SetActive(false);
        }
        


        // The lock trigger gets the same size and centre as the main trigger, with a different z.
        trigger_lock.transform.localScale = new Vector3(max_x*Sdvig, max_y*Sdvig, 1f);
        trigger_lock.transform.position = new Vector3(Xpos_kletka[0]+(Xpos_kletka[max_x-1]-Xpos_kletka[0])/2, (Ypos_kletka[max_y*max_x-1]+Ypos_kletka[0])/2, 10f);

        // The start banner is removed after one second, and begin runs right away.
        Invoke("sc01_ubrat_begin",1f);
        begin();

        sunduk.GetComponent<sc01_sunduk_anim_class>().sunduk_set_init();
        this.main_camera.GetComponent<sc01_kamera_move_class>().set_init_places();

        // Both branches run sc01_board_processing with f_ne_snachala at 0. Only a resumed
        // sub-level sets the flag to 1, and it does so after the processing.
        f_ne_snachala = 0;
        if (sub_level==1)   {

            sc01_board_processing();
        }
        else
        {
            sc01_board_processing();
            
            f_ne_snachala=1;
        }

        plitka_granica_processing();
    }

    /// <summary>
    /// Runs when water finishes filling the cell numbered num. Every flower whose grid row holds
    /// that number and is still incomplete blooms and pays a level-based reward.
    /// </summary>
    void water_call_back(int num) {

        GameObject trans_obj = null;

        // The outer loop walks the 10 flower rows and the inner loop walks the 12 entries in each
        // row.
        for (int a=0,CachedLength_a=buf_cvetok_board.GetLength(0);a<=CachedLength_a-1;a++)    {
            for (int b=0,CachedLength_b=buf_cvetok_board.GetLength(1);b<=CachedLength_b-1;b++)    {
                if ((num==buf_cvetok_board[a, b])&&(buf_cvetok_complete[a]==0))    {
                    mas_cvetok_pole[a].GetComponent<sc01_cvetok_anim_class>().f_anim = 1;
                    mas_cvetok_pole[a].transform.GetChild(0).gameObject.SetActive(true);
                    ManagerPackOperation.QueueAppearDisappearSprite(mas_cvetok_small[a],0.3f,1f,true);
                    // Setting the flag to 1 stops the same flower from firing again, even when num
                    // appears more than once in its row.
                    buf_cvetok_complete[a]=1;
                    mas_cvetok_pole[a].transform.GetChild(1).gameObject.SetActive(false);
                    mas_cvetok_pole[a].GetComponent<sc01_cvetok_anim_class>().f_timer=0;

                    ManagerSound.PlaySound("cvetok_rscvel",2);

                    // The reward tier follows the level. Levels up to 5 pay 30, up to 10 pay 50,
                    // up to 20 pay 100, and up to 40 pay 200, each with its matching points
                    // object.
                    if (level<=5)   {
                        trans_obj = Instantiate(poitns300_temp);
                        ManagerMoneyControl.AddGamePlayWin(30);
                    }
                    else if (level<=10)   {
                        trans_obj = Instantiate(poitns500_temp);
                        ManagerMoneyControl.AddGamePlayWin(50);
                    }
                    else if (level<=20)   {
                        trans_obj = Instantiate(poitns1000_temp);
                        ManagerMoneyControl.AddGamePlayWin(100);
                    }
                    else if (level<=40)   {
                        trans_obj = Instantiate(poitns2000_temp);
                        ManagerMoneyControl.AddGamePlayWin(200);
                    }

                    // The points popup starts half a cell left of the flower and moves 3 units up.
                    // It fades out over 2 seconds together with its first child, and from level 11
                    // its second child fades too.
                    trans_obj.transform.position = new Vector3(mas_cvetok_pole[a].transform.position.x - Sdvig/2,mas_cvetok_pole[a].transform.position.y,150);
                    trans_obj.GetComponent<sc01_win_move_class>().pos_begin = trans_obj.transform.position;
                    trans_obj.GetComponent<sc01_win_move_class>().pos_end = new Vector3(trans_obj.transform.position.x, trans_obj.transform.position.y + 3, trans_obj.transform.position.z);

                    trans_obj.GetComponent<sc01_win_move_class>().start_move();
                    ManagerPackOperation.QueueAppearDisappearSprite(trans_obj,2f,0f,false);

                    ManagerPackOperation.QueueAppearDisappearSprite(trans_obj.transform.GetChild(0).gameObject,2f,0f,false);

                    if (level>=11)   {
                        ManagerPackOperation.QueueAppearDisappearSprite(trans_obj.transform.GetChild(1).gameObject,2f,0f,false);
                    }
                }
            }
        }



        // Counts flowers in state 1. The medal is queued to appear only when all 10 are in state 1
        // and it is not already active, so it is not shown twice.
        int step=0;

        for(int a=0;a<=9;a=a+1)   {
            if (buf_cvetok_complete[a]==1)   {
                step = step+1;
            }
        }
            
        if ((step==10) && (medal.activeSelf == false)) {
            ManagerPackOperation.QueueAppearDisappearSprite(medal,0.3f,1f,true);
        }
    }
}
