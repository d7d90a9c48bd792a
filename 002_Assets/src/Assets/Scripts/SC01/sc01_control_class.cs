/*
 * Holds the state of a Unity scene controller derived from sceneTemplateClass. Most members are
 * public fields that Unity serializes and the Inspector fills with sprites, template GameObjects
 * and scene objects. The rest are int and float buffers, counters and int flags. The only method
 * here is Awake, which passes the instance to ManagerGlobaLFunc as soon as Unity loads it. Public
 * fields take whatever value the scene stores, while private fields start at their C# defaults or
 * initializers, so code reading them must allow for null arrays and empty references until they
 * are filled.
 */
using UnityEngine;


using System.Threading;//взято для Thread
using UnityEngine.Rendering; // включение пространства имен RendererOrder
using UnityEngine.SceneManagement;




public partial class sc01_control_class : sceneTemplateClass
	
{
	/// <summary>
	/// Private and without SerializeField, so Unity does not save or restore it; it is null after
	/// load until some code assigns it.
	/// </summary>
	private control_effect_clearit8_class Peffect;
	
	/// <summary>
	/// Public GameObject and Sprite fields are filled from the scene's serialized data; an
	/// Inspector slot left empty leaves the field null, and touching its members then throws.
	/// </summary>
	public GameObject bg_restart;
	public GameObject text_reset_1;
	public GameObject text_reset_2;
	public Sprite    help_fon;
	public Sprite    help_fon_m3;

	
	public int num_move_to_change;// количество ходов в течении которых можно совершить изменение
	public int status_move;// 0 -не оплачен, 1 -оплачен
	//--------------------------
	// линия дэффектов
	public GameObject liniya_effect;
	// круг края экрана
	public GameObject krug_effect;
	
	public GameObject effect_obj;
	
	//--------------------------
	public GameObject liquid_obj;
	/// <summary>
	/// Like Peffect, this component handle is not serialized, so it starts null no matter what the
	/// Inspector holds in liquid_obj.
	/// </summary>
	private liquid_control_class Pliquid_control_class;
	
	public GameObject tuman_temp; // временный образец для создания объекта тумана
	
	public GameObject  sunduk;
	
	public GameObject strelka_direction;
	
	public GameObject dark_ekran;
	
	public GameObject glow_krug;
	
	public GameObject light_hor;
	public GameObject light_ver;
	public GameObject num_text;
	
	/// <summary>
	/// Awake reaches ManagerGlobaLFunc through the static RegisterSceneOnLoad call, not through
	/// this field, so registration works even while this private handle is still null.
	/// </summary>
	private ManagerGlobaLFunc  PMClobalFunc;
	
	public GameObject main_camera;
	
	/// <summary>
	/// The private handles Pinit, Pgena and Pataka sit beside public GameObjects init_obj,
	/// generator_obj and ataka_obj; only the GameObjects come from the Inspector, while the handles
	/// are null until code sets them.
	/// </summary>
	private sc01_init_class Pinit;
	public GameObject init_obj;
	
	private sc01_object_generator Pgena;
	
	public GameObject generator_obj;
	
	private sc01_ataka_class Pataka;
	public GameObject ataka_obj;
	
	public GameObject stena_crash;
	public GameObject vzryv_temp;
	public GameObject decor_fishka;
	public GameObject fishka_temp;
	public GameObject plitka_temp;
	public GameObject crash_temp;
	public GameObject info_begin;
	public GameObject digit_level_begin;
	public GameObject text_level_begin;
	/// <summary>
	/// Public arrays are serialized too, so their length is the one stored in the scene, and a
	/// zero-length array indexed at 0 throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] mas_tuman;
	public GameObject[] mas_fishka;
	public GameObject[] mas_plitka;
	public int[]	mas_fishka_selected;
	public GameObject ramka_temp;
	/// <summary>
	/// Private arrays such as mas_ramka and mas_dark are never filled by Unity, so they stay null
	/// until code creates them, and any indexing before that throws NullReferenceException.
	/// </summary>
	private GameObject[] mas_ramka;
	public GameObject dark_temp;
	private GameObject[] mas_dark;
	
	public GameObject trigger_main;
	public GameObject trigger_lock;
	public GameObject cherta_horizont;
	public GameObject cherta_vertikal;
	public GameObject cherta_horizont_high;
	public GameObject cherta_vertikal_right;
	
	/// <summary>
	/// Each sprite here is its own serialized slot; an empty slot yields a null Sprite, which a
	/// SpriteRenderer shows as nothing rather than failing.
	/// </summary>
	public Sprite sprite_1;
	public Sprite sprite_2;
	public Sprite sprite_3;
	public Sprite sprite_4;
	public Sprite sprite_5;
	public Sprite sprite_6;
	public Sprite sprite_7;
	public Sprite kirpich;
	public Sprite alpha;




	
	public Sprite stena_60;
	public Sprite stena_61;
	public Sprite stena_62;
	public Sprite stena_63;
	public Sprite stena_64;
	public Sprite stena_65;

	public Sprite stena_67;
	public Sprite stena_68;
	public Sprite stena_69;
	public Sprite stena_70;
	public Sprite stena_71;
	public Sprite stena_72;
	public Sprite border_80;
	public Sprite border_81;
	public Sprite border_82;
	public Sprite border_83;
	public Sprite border_84;
	public Sprite border_85;
	
	public Sprite stena_60_1;
	public Sprite stena_60_2;
	public Sprite stena_60_3;
	public Sprite stena_60_4;
	public Sprite stena_60_5;
	public Sprite stena_60_6;
	public Sprite stena_60_7;
	public Sprite stena_60_8;
	public Sprite stena_60_9;
	public Sprite stena_60_10;
	public Sprite stena_60_11;
	public Sprite stena_60_12;
	public Sprite stena_60_13;
	public Sprite stena_60_14;
	public Sprite stena_60_15;
	public Sprite stena_60_16;
	
	
	public Sprite stena_61_1;
	public Sprite stena_61_2;
	public Sprite stena_61_3;
	public Sprite stena_61_4;
	public Sprite stena_61_5;
	public Sprite stena_61_6;
	public Sprite stena_61_7;
	public Sprite stena_61_8;
	public Sprite stena_61_9;
	public Sprite stena_61_10;
	public Sprite stena_61_11;
	public Sprite stena_61_12;
	public Sprite stena_61_13;
	public Sprite stena_61_14;
	public Sprite stena_61_15;
	public Sprite stena_61_16;
	
	
	public Sprite stena_62_1;
	public Sprite stena_62_2;
	public Sprite stena_62_3;
	public Sprite stena_62_4;
	public Sprite stena_62_5;
	public Sprite stena_62_6;
	public Sprite stena_62_7;
	public Sprite stena_62_8;
	public Sprite stena_62_9;
	public Sprite stena_62_10;
	public Sprite stena_62_11;
	public Sprite stena_62_12;
	public Sprite stena_62_13;
	public Sprite stena_62_14;
	public Sprite stena_62_15;
	public Sprite stena_62_16;
	
	
	
	



	/// <summary>
	/// Three public Sprite arrays sit after sixteen separate slots per series; as serialized arrays
	/// their contents come from the scene, not from the single fields above them.
	/// </summary>
	public Sprite[] mas_sprite_stena_60;
	public Sprite[] mas_sprite_stena_61;
	public Sprite[] mas_sprite_stena_62;
	public Sprite trava_1;
	public Sprite trava_2;
	public Sprite trava_3;
	public Sprite trava_4;
	public Sprite trava_5;
	public Sprite trava_6;
	public Sprite trava_7;
	public Sprite trava_8;
	public Sprite trava_9;
	public Sprite trava_10;
	public Sprite trava_11;
	public Sprite trava_12;
	public Sprite trava_13;
	public Sprite trava_14;
	public Sprite trava_15;
	public Sprite trava_16;


	
	public Sprite[] mas_sprite_bordur;// MAX_INDEX_SPRITE_BORDUR
	
	public Sprite decor_1;
	public Sprite decor_2;
	public Sprite decor_3;
	public Sprite decor_4;
	public Sprite decor_5;
	public Sprite decor_6;
	public Sprite decor_7;
	public Sprite decor_8;
	public Sprite decor_9;
	
	public Sprite[] mas_sprite_decor;// MAX_INDEX_SPRITE_DECOR

	/// <summary>
	/// Read by index, so valid indexes run from 0 to Length - 1 of whatever array the scene or code
	/// provides.
	/// </summary>
	public Sprite[] mas_sprite;


	
	//============== soft
	public Sprite ramka_soft;
	public Sprite trava;

	//==============
	//==============
	public GameObject atribut_00;
	public GameObject atribut_01;
	public GameObject atribut_02;
	public GameObject atribut_03;
	public GameObject atribut_04;
	//---------------
	public GameObject atribut_05;
	public GameObject atribut_06;
	public GameObject atribut_07;
	public GameObject atribut_08;
	public GameObject atribut_09;
	//---------------
	public GameObject atribut_10;
	public GameObject atribut_11;
	public GameObject atribut_12;
	public GameObject atribut_13;
	public GameObject atribut_14;
	//---------------
	public GameObject atribut_15;
	public GameObject atribut_16;
	public GameObject atribut_17;
	public GameObject atribut_18;
	public GameObject atribut_19;
	//---------------
	public GameObject atribut_20;
	public GameObject atribut_21;
	public GameObject atribut_22;
	public GameObject atribut_23;
	public GameObject atribut_24;
	//---------------
	public GameObject atribut_25;
	public GameObject atribut_26;
	public GameObject atribut_27;
	public GameObject atribut_28;
	public GameObject atribut_29;
	//---------------
	public GameObject atribut_30;
	public GameObject atribut_31;
	public GameObject atribut_32;
	public GameObject atribut_33;
	public GameObject atribut_34;
	//---------------
	public GameObject atribut_35;
	public GameObject atribut_36;
	public GameObject atribut_37;
	public GameObject atribut_38;
	public GameObject atribut_39;
	//---------------
	public GameObject atribut_40;
	public GameObject atribut_41;
	public GameObject atribut_42;
	public GameObject atribut_43;
	public GameObject atribut_44;
	//---------------
	public GameObject atribut_45;
	public GameObject atribut_46;
	public GameObject atribut_47;
	public GameObject atribut_48;
	public GameObject atribut_49;
	//---------------
	public GameObject atribut_50;
	public GameObject atribut_51;
	public GameObject atribut_52;
	public GameObject atribut_53;
	public GameObject atribut_54;
	//---------------
	public GameObject atribut_55;
	public GameObject atribut_56;
	public GameObject atribut_57;
	public GameObject atribut_58;
	public GameObject atribut_59;
	//---------------
	public GameObject atribut_60;
	public GameObject atribut_61;
	public GameObject atribut_62;
	public GameObject atribut_63;
	public GameObject atribut_64;
	//---------------
	public GameObject atribut_65;
	public GameObject atribut_66;
	public GameObject atribut_67;
	public GameObject atribut_68;
	public GameObject atribut_69;
	//---------------
	public GameObject atribut_70;
	public GameObject atribut_71;
	public GameObject atribut_72;
	public GameObject atribut_73;
	public GameObject atribut_74;
	//---------------
	public GameObject atribut_75;
	public GameObject atribut_76;
	public GameObject atribut_77;
	public GameObject atribut_78;
	public GameObject atribut_79;
	//---------------
	public GameObject atribut_80;
	public GameObject atribut_81;
	public GameObject atribut_82;
	public GameObject atribut_83;
	public GameObject atribut_84;
	//---------------
	public GameObject atribut_85;
	public GameObject atribut_86;
	public GameObject atribut_87;
	public GameObject atribut_88;
	public GameObject atribut_89;
	//---------------
	public GameObject atribut_90;
	public GameObject atribut_91;
	public GameObject atribut_92;
	public GameObject atribut_93;
	public GameObject atribut_94;
	//---------------
	public GameObject atribut_95;
	public GameObject atribut_96;
	public GameObject atribut_97;
	public GameObject atribut_98;
	/// <summary>
	/// Ninety-nine separate slots, atribut_00 through atribut_98, are declared above this array;
	/// the array is a separate serialized field with its own stored length.
	/// </summary>
	public GameObject[] 	mas_atribut;
	
	
	
	public GameObject cvetok_0;
	public GameObject cvetok_1;
	public GameObject cvetok_2;
	public GameObject cvetok_3;
	public GameObject cvetok_4;
	public GameObject cvetok_5;
	public GameObject cvetok_6;
	public GameObject cvetok_7;
	public GameObject cvetok_8;
	public GameObject cvetok_9;
	
	/// <summary>
	/// Ten GameObject slots, numbered 0 to 9, come before each of mas_cvetok_pole, mas_fish_pole
	/// and mas_cvetok_small; an array long enough to hold them all by number needs Length 10.
	/// </summary>
	public GameObject[]  mas_cvetok_pole;
	
	public GameObject fish_0;
	public GameObject fish_1;
	public GameObject fish_2;
	public GameObject fish_3;
	public GameObject fish_4;
	public GameObject fish_5;
	public GameObject fish_6;
	public GameObject fish_7;
	public GameObject fish_8;
	public GameObject fish_9;
	
	public GameObject[]  mas_fish_pole;


	
	public GameObject cvetok_small_0;
	public GameObject cvetok_small_1;
	public GameObject cvetok_small_2;
	public GameObject cvetok_small_3;
	public GameObject cvetok_small_4;
	public GameObject cvetok_small_5;
	public GameObject cvetok_small_6;
	public GameObject cvetok_small_7;
	public GameObject cvetok_small_8;
	public GameObject cvetok_small_9;
	
	public GameObject[]  mas_cvetok_small;

	public GameObject medal;


	/// <summary>
	/// A rectangular two-dimensional array indexed [i, j]; Unity does not serialize
	/// multidimensional arrays, so it stays null after load until code allocates it.
	/// </summary>
	public int[,]	buf_cvetok_board;
	public int[]		buf_cvetok_complete;
	public int[]		buf_cvetok_time;		
	public int[]		buf_cvetok_place;	
	public int[]		buf_cvetok_poyavilsya;	
  
  	//---------
	
	
	float[] x_atribut; 
	/// <summary>
	/// Private, so unlike the public buffers below it starts null; atribut_total beside it starts
	/// at 0.
	/// </summary>
	float[] y_atribut; 
	int atribut_total;

	
	
	
	/// <summary>
	/// Public int and float arrays are serialized, so they may arrive non-null from the scene, but
	/// code that reallocates them replaces the stored contents for the rest of the session.
	/// </summary>
	public int[] 	Buf_Index_plitka;
	public int[] 	Buf_plitka_tuman;
	public int[] 	Buf_Index;
	public float[] 	Xpos_kletka;
	public float[] 	Ypos_kletka;
	
	public int num_random_colors;// количество случайно сгенерированных цветов
	public int start_1;
	public int start_2;
	public float Sdvig;// сдвиг при запуске генератора
	public int level;// уровень от 1 до 19
	public int sub_level;// сублвель от 0 до 19
	public int max_sub_level;

	/// <summary>
	/// A private float, so it starts at 0 on every load.
	/// </summary>
	float TimeToGo;
	
	public int	num_move;
	
	public int  screen_size_x;
	public int  screen_size_y;
	/// <summary>
	/// Both fields are int, so if set by the division in their comments the result truncates:
	/// 500/90 gives 5 and 846/90 gives 9.
	/// </summary>
	public int  num_screens_x;//500/90
	public int  num_screens_y;//846/90
	public int  max_x;
	public int  max_y;
	public int  total;
	float x_min;
	float y_min;
	//-----------------------------------------------------------
	public int  local_min_y; // временные переменные введены для того, чтобы при отрисовке стен сделать запас проверки
	public int  local_min_x; // это позволяет не выходить за пределы массива
	public int  local_max_x;
	public int  local_max_y;
	/// <summary>
	/// Ints default to 0, so until assigned every local_ bound is 0 and a loop from local_min_x to
	/// local_max_x runs at most once.
	/// </summary>
	public int  local_total;
	
	//-----------------------------------------------------------
	
	public int[] Buf_vidimo;
	public int[] Buf_stena_3;
	public int[] Buf_stena_2;
	public int[] Buf_stena_1;
	
	
	/// <summary>
	/// Arrays are fixed-length once allocated; a counter used as a write index into Buf_Equal,
	/// Buf_Equal_old or Buf_provereno must stay below that buffer's Length or the write throws
	/// IndexOutOfRangeException.
	/// </summary>
	public int[] Buf_Equal;// буфер одноцветной группы фишек
	public int[] Buf_Equal_old;// буфер одноцветной группы фишек
	public int[] Buf_provereno;// буфер проверенных
	public int num_mas_equal;
	public int num_mas_equal_old;
	public int num_provereno;
	
	public int[] Buf_ident;
	public int num_ident;
	
	public int[] Buf_MoveState;
	
	public int num_scaling;
	
	
	public int kill_color;// количество совпавших по цвету фишек
	
	int[] mas_color_maximum;
	int[] mas_begins;
	int num_begins;
	int previous_color;
	int f_leave;
	
	
	
	public int num_selected;
	int type_pressed;
	
	int new_color;
	
	//---------------
	public int Index_Place;
	
	int moving;
	
	public int f_ne_snachala;
	
	public int uslovie_padeniya;
	
	public int kamera_move_index;
	
	
	/// <summary>
	/// Four private GameObject references that start null.
	/// </summary>
	GameObject fishka_child_1;
	GameObject fishka_child_2;
	GameObject fishka_child_3;
	GameObject fishka_child_4;

	/// <summary>
	/// The f_ fields are ints, not bools; as fields they start at 0, and private ones cannot be
	/// preset from the Inspector.
	/// </summary>
	public int f_ramka_anim;
	
	public int f_sound_stena;

	public int index_trava_1;
	public int index_trava_2;
	
	public int max_index;
	
	int f_pokaz_after_ne_snachala;
	
    int f_sound_sdvig;
	int proverka_min;
	int proverka_max;
	
	int ostatok_min;
	int ostatok_max;

	int f_pokaz_tuman;
	public int nachalo_direction;
	int f_sound_plitka;
	//========================================


	//=============== strelka
	public int strelka_place;
	
	public GameObject	strelka_temp;
	
	public int f_strela_shoot;
	
	public int strelka_est;
	
	public int index_end;
	
	public int strelka_type;
	
	public int first_end_of_fly; // признак после первой встречки
	
	/// <summary>
	/// A serialized Vector3 whose default is Vector3.zero; adding it to a position leaves that
	/// position unchanged until it is given a nonzero value.
	/// </summary>
	public Vector3	part_direction;// смещение вектора движения полета
//===============
	
	public Sprite strelka_left;
	public Sprite strelka_right;
	public Sprite strelka_up;
	public Sprite strelka_down;
	
	public Sprite raketa_sprite;
	
	public int bonus_type;
//	 bonus_type 1 - движется вниз
//				2 - рваная фигура
	
	public GameObject svet_temp;
	
	int f_sound_sharik;
	
	//==========================
    public GameObject ball_crash;
    public GameObject poitns300_temp;
    public GameObject poitns500_temp;
    public GameObject poitns1000_temp;
    public GameObject poitns2000_temp;
    
    public int num_new_balls;
    //=========================
    
	public Sprite trezubez_left_blue;
	public Sprite trezubez_left_green;
	public Sprite trezubez_left_yellow;
	public Sprite trezubez_left_purple;
	public Sprite trezubez_left_red;
	public Sprite trezubez_left_white;
	public Sprite trezubez_left_orange;
	/// <summary>
	/// Seven public sprites, one per colour, feed nothing on their own; this private array is not
	/// serialized and stays null until code builds it, and mas_trezubez_right, mas_trezubez_down,
	/// mas_trezubez_up and mas_rogatka work the same way.
	/// </summary>
	Sprite[] mas_trezubez_left;
	
	public Sprite trezubez_right_blue;
	public Sprite trezubez_right_green;
	public Sprite trezubez_right_yellow;
	public Sprite trezubez_right_purple;
	public Sprite trezubez_right_red;
	public Sprite trezubez_right_white;
	public Sprite trezubez_right_orange;
	Sprite[] mas_trezubez_right;
	
	
	
	public Sprite trezubez_down_blue;
	public Sprite trezubez_down_green;
	public Sprite trezubez_down_yellow;
	public Sprite trezubez_down_purple;
	public Sprite trezubez_down_red;
	public Sprite trezubez_down_white;
	public Sprite trezubez_down_orange;
	Sprite[] mas_trezubez_down;
	//================
	public Sprite trezubez_up_blue;
	public Sprite trezubez_up_green;
	public Sprite trezubez_up_yellow;
	public Sprite trezubez_up_purple;
	public Sprite trezubez_up_red;
	public Sprite trezubez_up_white;
	public Sprite trezubez_up_orange;
	Sprite[] mas_trezubez_up;
	//==========

	public Sprite rogatka_blue;
	public Sprite rogatka_green;
	public Sprite rogatka_yellow;
	public Sprite rogatka_purple;
	public Sprite rogatka_red;
	public Sprite rogatka_white;
	public Sprite rogatka_orange;
	Sprite[] mas_rogatka;
	
	
	public GameObject granica_left;
	public GameObject granica_right;
	public GameObject granica_up;
	public GameObject granica_down;

	public int num_change;
	
	//============================
	
	
	public int num_click;
	
	public int FirstIndex; // клики для замены местами мест двойных бомб, индексы в массиве
	
	public int  SecondIndex;
	
	/// <summary>
	/// Private array, null until allocated.
	/// </summary>
	int []	Combination;
	/// <summary>
	/// Private, so these initializers always hold at start and cannot be changed in the Inspector;
	/// the thresholds rise by 3 each time: 5, 8, 11, 14.
	/// </summary>
	int 	def_bomb1 = 5;   // 5 кратное слияние
	int 	def_bomb2 = 8;   // 8 кратное слияние
	int 	def_bomb3 = 11;  // 11
	int 	def_bomb4 = 14;  // 14
	
	int[] 	Buf_ident_tri;
	int 	ident_counter;
	
	int time_strelka = 5; // после того как стрела отстреляла, бонус запрещен в течении N секунд
	
	/// <summary>
	/// Public, so Unity serializes it and the value saved in the scene replaces the 10 here;
	/// changing this initializer does not change objects already in the scene.
	/// </summary>
	public int num_max_pustyh = 10;
	
	public int F_est_troiki;
	
	public int f_est_bombs_in_combination;

	public int f_create_bomb;
	
	
	
	
	int sc01_kill_tri_color;
	int creator_color_index;
	/// <summary>
	/// Starts at 1, not 0, and being private it is always 1 on load.
	/// </summary>
	int same_color_counter = 1;
	
	/// <summary>
	/// Private and null until allocated.
	/// </summary>
	int[] Index_Place_Bomb;
	
	public int num_move_to_creator;
	
	public int f_zalochili;
	
	int num_index_bomb;
	
	public int num_bomb_in_vzryv;
	/// <summary>
	/// Public and serialized, so unlike Index_Place_Bomb it can arrive from the scene as a non-null
	/// array whose length is the stored one.
	/// </summary>
	public int[] Buf_bomb_in_vzryv;

	int f_bonus;
	
	public int f_after_change;
	
	public int last_bomb_color;
	
	public int change_ended;
	
	int f_fishka_uchavstvuet_v_sborke;
	
	public int f_in_kill_tri;
	
	public GameObject creator_01_temp;
	public GameObject creator_02_temp;
	//===============================================
	
	public int f_match3;
	
	public int f_end_camera_move;


	/// <summary>
	/// Unity finds Awake by name and calls it once per instance at load, before any Start in that
	/// load; renaming it or changing its signature means Unity never calls it and the scene is
	/// never registered.
	/// </summary>
	void Awake()
	{
		ManagerGlobaLFunc.RegisterSceneOnLoad(this);
	}
}
