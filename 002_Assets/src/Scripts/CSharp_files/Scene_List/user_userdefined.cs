using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Game-wide settings and lookup tables, shared as static state by every scene. Fields changed here
/// keep their value across scene loads.
/// </summary>
public static class UserDefinedClass
{

    private static bool Not_Use_Wide_Screen= false;		     // запрещаем использование широкоформатного экрана
    public static bool Not_Use_4on3_Screen = true;	     // запрещаем использование экрана 4:3
    public static string CurLanguage="English";              //English по умолчанию
    public static string LanguageReadableForMan="English";       //английский по умолчанию
    private static Dictionary<string, string> DictInvNameToImage;               //словарь имён объектов на сцене - имён спрайтов для инвентори изображений
    private static ManagerGlobaLFunc PMClobalFunc;

    public static bool b_USE_LOG = true;				 //использование лога для записей

	public static int DEF_Scenes_Count=25;				 //количество сцен для всей игры
	public static int DEF_ResX = 1024;			 //разрешение экрана регулярное
	public static int DEF_ResX_wide_shabl = 1366;	//исходное разрешение настраиваемое под широкоэкранный монитор
	public static int DEF_ResY = 768;              //исходное вертикальное разрешение экрана как для обычного так и для широкоэкранного монитора
	public static int DEF_WideScr_Access = 120;          //ширина полоски экрана для клика слева и справа на монитор - для ухода с сцены и перехода на другую сцену


    /// <summary>
    /// Picks which of the four rejection lines uncorrect_use shows next. It stays within 0..3 and
    /// is not reset when a scene changes.
    /// </summary>
    private static int number_otboy = 0;			//счётчик в ваземной пещере номер отказа


    public static readonly int def_level_menu_count=40;		//количество кнопок на битбоксах режимов
    public static readonly int def_level_demo_scenes_count = 40;   //количество кнопок в битбоксах демо режима статичных сцен

    // A level button's state in the AchievStates arrays (0 locked, 3 finished with a star).
    // Assigned straight into int arrays, hence constants.
    public static class En_AchievState
    {
        public const int open = 1;
        public const int finished = 2;
    }


    public static StructSave_main_menu PStrSave_scene_main_menu=null;	    //глобальная структура для всей игры для сцениы главного меню

    public static StructSave_scene01 PStrSave_scene01 = null;	    //глобальная структура для всей игры для сцениы первой

    public static StructSave_shop PStructSave_shop = null;	    //глобальная структура магазина для всей игры


	public static bool F_minigame_run_from_mg_menu = false;		    //флаг о том, что запускается миниигра из мининговой игры в центральном меню запуска минигр
	public static int exit_from_minigame1 = 0;                        //минигра о призраках номер 2
	public static int exit_from_minigame2 = 0;                        //минигра о призраках с графом - номер 3
	public static int exit_from_minigame3 = 0;                        //минигра об утечке воды - номер 4
	public static int exit_from_minigame4 = 0;                        //минигра на полтергейсвте - номер 5
	public static int zapret_pokaza = 0;			//запрет показа наезда инструкции – только один раз показывать в начале игры
	public static int hog_complete = 0;                                      //флаг прохождения всех сцен игры

    public static bool OpenHogGate_1 = false;			//браслетик, когда находят на сцене которую можно пройти повторно 3 последняя 2 лаборатория
	public static bool OpenHogGate_2 = false;			//розетка, когда находят на сцене которую можно пройти повторно 3 последняя все локации
	public static bool OpenHogGate_3 = false;			//монетка, когда находят на сцене которая становится недоступна, т.к. она уже была пройдена – можно попасть только

	//-------------------------------------- для скрипта script_render_menu --------------------------
	public static float exit_glow_up = 0.1F;			//сколько секунд анимировать на проявление
	public static float exit_glow_down = 1.0F;			//скороько секунд анимировать на тухнутие
	private static int index_bg_music = 0;				//пременная для определени какую бг музыку заиграть внутри сцены с несколькими мелодиями

    private static bool F_purchase_var01_buyed=false;   //флаг временный - для моделирования купленной закупки

    /// <summary>
    /// An empty array, so any loop over diary page tags does nothing.
    /// </summary>
    public static readonly string[] ArrTagPageDiary = new string[] { };


    /// <summary>
    /// Matched exactly and case-sensitively by IfSceneIsUnsaving. A prefix such as "map" does not
    /// cover "map2".
    /// </summary>
    private static string[] ArrSkipSaveScenes=new string[] { "splash_screen", "video", "persist", "map", "minigame_menu" };

    public static bool GetPurchaseVar01Buyed()
    {
        return F_purchase_var01_buyed;
    }

    public static void  SetPurchaseVar01Buyed(bool bval)
    {
        F_purchase_var01_buyed = bval;
    }


    /// <summary>
    /// проверяет флаг запрета использования широкоформатного экрана и его использует или нет на основании возвращаемого значения
    /// </summary>
    /// <returns></returns>
    public static bool GetTabuForUsingWideScreen()			 
	{

        // On iPhone this sets the static flag to true for the rest of the session, so later calls
        // return true even on other checks.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Not_Use_Wide_Screen = true;
        }
		return Not_Use_Wide_Screen;
	}


    /// <summary>
    /// узнаём запрешено ли сохранение данной сцены - если запрещено то возвращает true
    /// буфер запрещённых сцен находится в этом скрипте
    /// </summary>
    /// <param name="sceneName"></param>
    /// <returns></returns>
    public static bool IfSceneIsUnsaving(string sceneName)
    {
        bool bResError = false;
        // A null sceneName compares unequal to every entry, so the result is false. An empty name
        // also gives false.
        foreach (string s in ArrSkipSaveScenes)
        {
            if (String.Compare(s, sceneName) == 0)
            {
                bResError = true;
                break;
            }
        }
        return bResError;
    }


    /// <summary>
    /// определяет номер bg music исполняемой в данной сцене, для BG music имеющей переиод больший чем длина сцены
    /// </summary>
    /// <param name="sceneName"></param>
    /// <param name="b_play_via_scene"></param>
    /// <returns></returns>
    public static string CGetMusicBgDiapazon(string sceneName, out bool b_play_via_scene)
    {
        // The map has no track list of its own. It reuses the list of the scene opened before it,
        // so the music carries over.
        if (sceneName == "map")
        {
            sceneName = ManagerGlobaLFunc.scenePrevName;
        }
        b_play_via_scene = ManagerSound.bCrossLocationBg;

        string res;
        // In cross-location mode a single track number is returned, not a list. Each call moves
        // one step through 1..7 and wraps around, for example "6", "7", then "1".
        if (b_play_via_scene)
        {
            res = "1 2 3 4 5 6 7";
            string[] name_bg_musics = res.Split(' ');
            res = name_bg_musics[index_bg_music];
            index_bg_music++;
            index_bg_music %= name_bg_musics.Length;
        }
        else if (!sceneName.Contains("mg"))
        {
            switch (sceneName)
            {
                default: res = "1"; break;

                case "main_menu": res = "1 2"; break;
                case "minigame_menu": res = "1 2"; break;
                case "scene01": res = "3"; break;
                case "scene02": res = "4"; break;
                case "scene03": res = "5 6"; break;
                case "scene04": res = "6 5"; break;
                case "scene05": res = "15"; break;
                case "scene06": res = "8 9"; break;
                case "scene07": res = "10 11 12"; break;
                case "scene08": res = "13 14 15"; break;
                case "scene09": res = "16"; break;
                case "scene10": res = "17"; break;
                case "scene11": res = "18 19"; break;
                case "scene12": res = "20"; break;
                case "scene13": res = "21"; break;
                case "scene14": res = "22"; break;
                case "scene15": res = "23"; break;
                case "scene16": res = "24"; break;
                case "scene17": res = "25"; break;
                case "scene18": res = "26 27"; break;
                case "scene19": res = "28"; break;
                case "scene20": res = "29"; break;
                case "scene21": res = "30"; break;
                case "scene22": res = "31"; break;
                case "scene23": res = "32 33"; break;
                case "scene24": res = "34 35"; break;
                case "scene25": res = "36"; break;

                case "scene01hog": res = "37"; break;
                case "scene03hog": res = "38"; break;
                case "scene05hog": res = "38"; break;
                case "scene06hog": res = "39"; break;
                case "scene08hog": res = "40"; break;
                case "scene10hog": res = "40"; break;
                case "scene12hog": res = "41"; break;
                case "scene14hog": res = "39"; break;
                case "scene16hog": res = "40"; break;
                case "scene17hog": res = "40"; break;
                case "scene20hog": res = "38"; break;
                case "scene22hog": res = "38"; break;
                case "scene25hog": res = "42"; break;

                case "video":res = string.Empty; break;
            }
        }
        else
        {
            string mgNumStr;
            int splashVar=0;
            int mgNum=0;

            // Takes the last character as the variant and the first two characters after "scene"
            // as the minigame number. For example, "scene10mg3" gives variant 3 and number 10. A
            // name whose last character is not a digit, or whose two leading characters are not
            // digits, throws FormatException. A remainder shorter than two characters throws
            // ArgumentOutOfRangeException.
            splashVar = Int32.Parse(sceneName.Substring(sceneName.Length-1));
            mgNumStr = sceneName.Replace("scene", string.Empty);
            mgNum = Int32.Parse(mgNumStr.Remove(2));

            // The order of these checks matters. Numbers 10 and 15 have their own tables and must
            // be tested before the 7..16 range. Numbers 17 and above fall through to the last
            // branch.
            if (mgNum<7)
            {
                switch (splashVar)
                {
                    case 1: res = "43 44 45 46"; break;
                    case 2: res = "44 45 43 46"; break;
                    case 3: res = "45 44 43 46"; break;
                    default: res = "43 44 45 46"; break;
                }
            }
            else if (mgNum == 10)
            {
                switch (splashVar)
                {
                    case 1: res = "43 44 45 46"; break;
                    case 2: res = "44 45 43 46"; break;
                    case 3: res = "47 48 35 50"; break;
                    default: res = "43 44 45 46"; break;
                }
            }
            else if (mgNum == 15)
            {
                switch (splashVar)
                {
                    case 1: res = "43 44 45 46"; break;
                    case 2: res = "33"; break;
                    case 3: res = "47 48 35 50"; break;
                    default: res = "43 44 45 46"; break;
                }
            }
            else if (mgNum >= 7 && mgNum<17)
            {
                switch (splashVar)
                {
                    case 1:
                        res = "47 48 49 50";
                        // Random.Range with ints excludes the upper bound, so var is 1, 2 or 3.
                        // The default assigned just above is always overwritten, and two calls for
                        // the same scene can return different orders.
                        int var = UnityEngine.Random.Range(1, 4);
                        if (var == 1)
                        {
                            res = "47 48 11 50";
                        }
                        else if (var == 2)
                        {
                            res = "48 11 47 50";
                        }
                        else if (var == 3)
                        {
                            res = "11 47 48 50";
                        }
                        break;
                    case 2:
                        res = "47 48 49 50";
                        var = UnityEngine.Random.Range(1, 4);
                        if (var == 1)
                        {
                            res = "47 48 49 50";
                        }
                        else if (var == 2)
                        {
                            res = "48 49 47 50";
                        }
                        else if (var == 3)
                        {
                            res = "49 47 48 50";
                        }
                        break;


                    case 3: res = "47 48 50 49"; break;
                    default: res = "47 48 49 50"; break;
                }
            }
            else
            {
                switch (splashVar)
                {
                    case 1: res = "15 11 35 27";
                        int var = UnityEngine.Random.Range(1, 4);
                        if (var == 1)
                        {
                            res = "15 11 35 27";
                        }
                        else if (var == 2)
                        {
                            res = "11 15 35 27";
                        }
                        else if (var == 3)
                        {
                            res = "35 27 15 11";
                        }
                        break;


                    case 2: res = "47 48 49 50";
                        var = UnityEngine.Random.Range(1, 4);
                        if (var == 1)
                        {
                            res = "15 11 35 27";
                        }
                        else if (var == 2)
                        {
                            res = "11 15 35 27";
                        }
                        else if (var == 3)
                        {
                            res = "35 27 15 11";
                        }
                        break;


                    case 3: res = "47 48 50 49"; break;
                    default: res = "47 48 49 50"; break;
                }
            }
        }
        
        // Track numbers are separated by single spaces, because callers split the result on ' '.
        return res;
    }



    /// <summary>
    /// длина в секундах для BG сцены
    /// </summary>
    /// <param name="num_bg_music"></param>
    /// <returns></returns>
    public static float GetBgMusicLength(byte num_bg_music)
    {
        // Track lengths in seconds, indexed by the numbers that CGetMusicBgDiapazon returns. Zero
        // and any number above 50 return 0.
        float res=0;

        switch (num_bg_music)
        {
            case 1: res = 82.078f; break;
            case 2: res = 123.874f; break;
            case 3: res = 307.201f; break;
            case 4: res = 218.776f; break;
            case 5: res = 101.721f; break;
            case 6: res = 201.092f; break;
            case 7: res = 94.982f; break;
            case 8: res = 218.776f; break;
            case 9: res = 239.936f; break;
            case 10: res = 77.115f; break;
            case 11: res = 103.55f; break;
            case 12: res = 87.72f; break;
            case 13: res = 38.427f; break;
            case 14: res = 40.308f; break;
            case 15: res = 121.864f; break;
            case 16: res = 201.092f; break;
            case 17: res = 105.369f; break;
            case 18: res = 53.291f; break;
            case 19: res = 82.965f; break;
            case 20: res = 102.858f; break;
            case 21: res = 93.335f; break;
            case 22: res = 74.583f; break;
            case 23: res = 73.587f; break;
            case 24: res = 129.701f; break;
            case 25: res = 101.721f; break;
            case 26: res = 82.078f; break;
            case 27: res = 65.020f; break;
            case 28: res = 218.331f; break;
            case 29: res = 133.644f; break;
            case 30: res = 160.052f; break;
            case 31: res = 76.855f; break;
            case 32: res = 54.991f; break;
            case 33: res = 68.705f; break;
            case 34: res = 102.162f; break;
            case 35: res = 109.352f; break;
            case 36: res = 89.29f; break;
            case 37: res = 77.115f; break;
            case 38: res = 60.03f; break;
            case 39: res = 239.936f; break;
            case 40: res = 218.776f; break;
            case 41: res = 307.201f; break;
            case 42: res = 260.415f; break;
            case 43: res = 218.044f; break;
            case 44: res = 56.128f; break;
            case 45: res = 123.874f; break;
            case 46: res = 59.691f; break;
            case 47: res = 226.056f; break;
            case 48: res = 101.385f; break;
            case 49: res = 68.259f; break;
            case 50: res = 50.600f; break;
            default: break;
        }

        return res;
    }



    /// <summary>
    /// возвращает имя файла видео вне зависимости от платформы открытия и разрешения
    /// </summary>
    public static string GetNameVideoFile()
    {
        string res;
        
                    res = "Intro";      // используется в скрипте intro_function_local
        return res;
    }


    /// <summary>
    /// возвращает имя сцены  - следующей после данного видео вне зависимости от платформы открытия и разрешения - испольузет буфер starter_config
    /// </summary>
    /// <param name="videoName"></param>
    /// <returns></returns>
    public static string GetSceneNameAfterVideo(string videoName)
    {
        // videoName does not affect the result.
        string sceneName="scene01";             // the intro leads to the game's first scene

        // Caches the manager instance in the static field as a side effect.
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        return sceneName;
    }


    /// <summary>
    /// возвращает имя определённого объекта на открытой ситуации поворота объекта в кадре - для возможности открывания более детального плана объекта
    ///  при нажатии кнопки кабинеты
    /// </summary>
    /// <param name="nameObj"></param>
    /// <returns></returns>
    public static string GetObjsForOpenDetailPlanInv(string nameObj)
    {
        // The same two space-separated object names are returned for every nameObj.
        return "invmp1_skorpion_fon invmp1_skorpion3";
    }

    /// <summary>
    /// возвращает доп видимые слои определённой камеры для хитрого отобржения многоуровнего закоулка
    ///выдаём строку а не масок чтоб не конвертировать всегда в строку в скрипте, т.к. требуется всегда выводить или в сало или в скрипт сцены 
    /// </summary>
    /// <param name="cam"></param>
    /// <returns></returns>
    public static string GetAddVisibleLayersForCameras(Camera cam)
    {
        string sres = string.Empty;
        // Only scene08 adds layers, and cameras are matched by exact GameObject name. Everything
        // else gets an empty string, meaning no extra layers. In scene08 a null cam throws.
        switch (ManagerGlobaLFunc.sceneCurName)
        {
            case "scene08":
                if (cam.gameObject.name == "Main Camera")
                {
                    sres = "Character";
                }
                else if (cam.gameObject.name == "WaterCamera")
                {
                    sres = "Character2";
                }
                break;

            default: break;
        }

        return sres;
    }



    /// <summary>
    /// показывает на какой текстуре лежит какой либо портрет необходимый, по имени необходимого портрета 
    /// </summary>
    /// <param name="namePerson"></param>
    /// <returns></returns>
    public static string GetPersonPathImageForDialog(string namePerson)
    {
        string res;
        switch (namePerson)
        {
            case "princessa1":
                res = "Images/_Users/Dialog/dlg_char_jein_1";
                break;
            case "mike1":
                res = "Images/_Users/Dialog/dlg_char_mike_1";
                break;
            case "leonardo":
                res = "Images/_Users/Dialog/dlg_char_leonardo";
                break;
            case "gologramma":
                res = "Images/_Users/Dialog/dlg_char_gologramma";
                break;
            case "nevesta":
                res = "Images/_Users/Dialog/dlg_char_nevesta";
                break;
            case "professor":
                res = "Images/_Users/Dialog/dlg_char_professor";
                break;
            case "starik":
                res = "Images/_Users/Dialog/dlg_char_starik";
                break;
            case "mike2":
                res = "Images/_Users/Dialog/dlg_char_mike_2";
                break;
            case "tetka":
                res = "Images/_Users/Dialog/dlg_char_tetka";
                break;
            case "gologramma2":
                res = "Images/_Users/Dialog/dlg_char_gologramma_starik";
                break;

            // An unknown portrait name gives an empty path, so callers must check for it before
            // loading.
            default: res = string.Empty;
                break;
        }
        return res;
    }
	


    /// <summary>
    /// начальная инициализация словаря зависимых объектов имён на сцене с спрайтами изображений в иввентори
    /// </summary>
    public static void InitDictInvNameToImage()
    {
        // Replaces any earlier dictionary. This must run before GetImageNameForInvObj, or that
        // call throws NullReferenceException.
        DictInvNameToImage = new Dictionary<string, string>();

        DictInvNameToImage["klyuch_kryshka_inv"] = "inv_l11_klyuch";
        DictInvNameToImage["part_shkatulka_inv"] = "inv_l11_mramor";
        DictInvNameToImage["fish_sphera_inv"] = "inv_l11_ryba";
        DictInvNameToImage["linza_inv"] ="inv_linza";
        DictInvNameToImage["fleshka_inv"] ="inv_fleshka";
        DictInvNameToImage["lopata_inv"] = "l11_mp3_lopata";

    }
        


    /// <summary>
    /// выдаём имя спрайта для показа в иввентори изображения объекта имени объекта
    /// </summary>
    /// <param name="invobj_name"></param>
    /// <returns></returns>
    public static string GetImageNameForInvObj(string invobj_name)
    {
        // The indexer throws KeyNotFoundException for a name not added in InitDictInvNameToImage.
        // It does not return null.
        return DictInvNameToImage[invobj_name];
    }


    /// <summary>
    /// скрипт запускается как реакция на нажатие кнопок меню рендера
    /// id_menu=0 - основное меню,  btn_num - 0 - кнопка поменять размер экрана, 1 - левая верхния, 2 - левая нижняя, 3 - правая верхняя 4 - правая нижняя
    /// state_btn - 0 - папка закрыта, 1 - полностью открта
    /// </summary>
    /// <param name="id_menu"></param>
    /// <param name="btn_num"></param>
    /// <param name="state_btn"></param>
    public static void BtnRenderMenuPressed(int id_menu, int btn_num, int state_btn)
    {
        if (b_USE_LOG)
        {
            Debug.Log("in BtnRenderMenuPressed  id_menu = " + id_menu + " btn_num = " + btn_num + " state_btn " + state_btn);
        }
    }
   


    /// <summary>
    /// формирует определённую реакцию на размерщение неправильного предмета в определённом место для открытия ключа от шкатулки
    /// </summary>
 
	public static void uncorrect_use()
	{
		// Shows the four rejection lines in turn. The fifth wrong attempt shows "dummy01" again,
		// because the counter wraps to 0 after 3.
		if (number_otboy==0)
		{
            ManagerDialog.OpenRejection("dummy01", 10.0f);
		}
		if (number_otboy==1)
		{
            ManagerDialog.OpenRejection("dummy02", 10.0f);
		}
		if (number_otboy==2)
		{
            ManagerDialog.OpenRejection("dummy03", 10.0f);
        }
		if (number_otboy==3)
		{
            ManagerDialog.OpenRejection("dummy04", 10.0f);
        }

        number_otboy++;
		if (number_otboy==4) { number_otboy = 0; }

        // Expects an object attached to the cursor with an IMouseAttaching component. Without one
        // this line throws after the rejection has already been shown.
        ManagerCursor.AttachedObjToCursor.GetComponent<IMouseAttaching>().ComeBackToInitPosition();
    }



    /// <summary>
    /// определение на какую позицию переносится курсор при запуске определённой сцены 
    /// </summary>
    /// <param name="curScene"></param>
    /// <returns></returns>
    public static Vector2 GetStartMapPosition(string curScene)
    {
        Vector2 res=new Vector2(Vector2.zero.x,Vector2.zero.y);

        // Cuts names to seven characters, so a variant like "scene05hog" uses the map position of
        // "scene05". A null name throws here.
        if (curScene.Length > 7)
        {
            curScene=curScene.Remove(7);
        }

        switch (curScene)
        {
            case "scene01":
                res.x = -8.94F;
                res.y = 4.58F;
                break;

            case "scene02":
                res.x = -6.79F;
                res.y = 6.28F;
                break;

            case "scene03":
                res.x = -1.78F;
                res.y = 1.65F;
                break;

            case "scene04":
                res.x = -6.31F;
                res.y = 1.62F;
                break;

            case "scene05":
                res.x = -7.15F;
                res.y = 2.61F;
                break;

            case "scene06":
                res.x = -3.38F;
                res.y = 3.50F;
                break;

            case "scene07":
                res.x = -3.18F;
                res.y = -6.75F;
                break;

            case "scene08":
                res.x = -3.23F;
                res.y = -5.46F;
                break;

            case "scene09":
                res.x = -7.63F;
                res.y = -2.9F;
                break;

            case "scene10":
                res.x = -2.34F;
                res.y = -1.81F;
                break;

            case "scene11":
                res.x = -4.44F;
                res.y = -0.95F;
                break;

             case "scene12":
                res.x = 6.44F;
                res.y = -5.45F;
                break;

            case "scene13":
                res.x = 2.82F;
                res.y = -5.91F;
                break;

            case "scene14":
                res.x = 3.40F;
                res.y = -3.96F;
                break;

            case "scene15":
                res.x = 5.04F;
                res.y = -2.57F;
                break;
            
            case "scene16":
                res.x = 4.61F;
                res.y = -0.57F;
                break;

            case "scene17":
                res.x = 5.29F;
                res.y = 0.47F;
                break;

            case "scene18":
                res.x = 7.19F;
                res.y = -0.21F;
                break;

            case "scene19":
                res.x = 2.86F;
                res.y = 1.23F;
                break;

            case "scene20":
                res.x = 6.20F;
                res.y = 1.51F;
                break;

            case "scene21":
                res.x = 7.87F;
                res.y = 2.90F;
                break;

            case "scene22":
                res.x = 8.71F;
                res.y = 3.71F;
                break;

            case "scene23":
                res.x = 6.74F;
                res.y = 3.79F;
                break;

            case "scene24":
                res.x = 4.69F;
                res.y = 4.12F;
                break;

            case "scene25":
                res.x = 3.07F;
                res.y = 5.31F;
                break;

            // Scenes not listed keep the map origin (0, 0).
            default: break;

        }

        return res;
    }



    /// <summary>
    /// возвращает строки состояний определённых сцен, для дальнейшей обработки в скрипте картино сцен
    /// </summary>
    /// <param name="nameAskingState"></param>
    /// <returns></returns>
    public static string GetSceneStateOnMap(string nameAskingState)
    {
        string res=string.Empty;  //выходные стоки состояний сцен + характеристики сцен - для дальнейшего разбора в скрипте

        // This local hides the static field of the same name, which stays unchanged.
        ManagerGlobaLFunc PMClobalFunc = ManagerGlobaLFunc.Instance;
        res = PMClobalFunc.GetSaveSceneStruct(nameAskingState) != null ? "access_only" : "no_access"; // a scene whose state the player keeps is open
        return res;
    }


}
