using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static, single-instance state: at most one render menu is open or closing at a time, and
/// openedKeyMenu tracks it. SetReferenceTextureCamera must be called before any open or close,
/// because it creates ListBufDeleteAfterCloseObjs.
/// </summary>
public static class ManagerRenderMenuClass 
{
 /// <summary>
 /// all activates every listed object, nothing leaves each object's active state unchanged, and
 /// if_rend_enable activates only objects whose Renderer is enabled.
 /// </summary>
 public enum	En_condition_enable
 {
   all=0,
   nothing=1,
   if_rend_enable=2,
   }

 public enum	En_opening_type
 {
	vert_bands=0,//полоски вертикальные
	horiz_bands=1, 
	single_circle_from_center=2,
 }


static Sprite	pSpriteOpened;//спрайт открытой кнопки загружаемый с папки Resources для скриншота кнопок
static Sprite	pSpriteNotAccess;//спрайт недоступной кнопки загружаемый с папки Resources для скриншота кнопок
static Sprite pSpriteGamed= null;//спрайт пройденной кнопки загружаемый с папки Resources для скриншота кнопок

static int	ID_Menu =0;//ID открываемого меню(для нумерации объектов открываемого меню (скриншота))
static GameObject ScrShotMenuObj;//объект в котором содержится скриншот (при полном скриншоте)
static GameObject[] BufScrShotMenuPartsObj;//объекты частей скриншота
/// <summary>
/// Number of strips for both band types, and the bound used by the strip callbacks.
/// </summary>
static int  countDivParts=0;//количество полос скриншота разбитых по горизонтали
static En_condition_enable Make_active_on_open;//элементы в список каким образом вводятся
static RuntimeAnimatorController  AnimCtrlResScrShot;//аниматориый контроллер скриншота, загруженный из ресурсов
static RuntimeAnimatorController  AnimCtrlResScrShotFull;//аниматориый контроллер полного скриншота, загруженный из ресурсов

//---список объектов буферный
static List<GameObject> ListBufOpenMenuObjs; //список открываемых объектов для рендера кнопок меню выбора (при открытии списка надо убить и заменить на загруженные из списка)
static List<GameObject> ListBufDeleteAfterCloseObjs; //список временных объектов для примера убиваемые после закрытия страницы

static string  sourceLayer;//оригинальный лэйер

//-------- параметры меню
static Dictionary< string, List<GameObject>  > DictSetOfRendMenu;//словарь для хранения объектов рендера с ключами, созданный по приёме проекта
public static GameObject bgMenuObj; //фон открытого меню
static int width_pix_rend;//полученное при рендере разрешение по горизонтали пикселей
static int height_pix_rend;//полученное при рендере разрешение по вертикали пикселей
/// <summary>
/// Non-empty from OpenRenderMenu until CallOnEndCloseFullImage; it acts as the busy flag.
/// </summary>
static string openedKeyMenu;//ключ открываемого меню
static RenderMenuParameters PNextForOpenRendParam; //для автоматически открытия следующего меню после закрытия текущего
//----------------------------------
//--горизонтальные полосы счётчик
static int countOpenedHorizBands=0; //счётчик открывшихся

static	En_opening_type typeOfOpen;//тип открытия
public static Camera PTextureCamera;//камера для рендера

//------------------------------------------------


public  static void SetReferenceTextureCamera(Camera PCamera) 
{ PTextureCamera = PCamera;// камера для рендера
  
    // Both controllers are loaded once here and shared by every strip and screenshot object.
    AnimCtrlResScrShot=Resources.Load("Images/Menu/RenderMenu/ScrShotMenuObj_1_0",typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;//загружаем аниматориый контроллер из ресурсов
    AnimCtrlResScrShotFull=Resources.Load("Images/Menu/RenderMenu/ScrShotMenuObj_1",typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;//загружаем аниматориый контроллер из ресурсов
	ListBufDeleteAfterCloseObjs = new List<GameObject>(); //список временных объектов для примера убиваемые после закрытия страницы
}

//-------------методы управления
/// <summary>
/// Добавить объект в словарь.
/// </summary>
/// <param name="keyName">Имя ключа словаря. Менять его можно только в тех местах где указан этот ключ (в момент выбора холста).</param>
/// <param name="gObjAdd">Объект для добавления. Это может быть DContainerCanvas или объект к которому прикреплён скрипт наследованный от I_resize_canvas.</param>
/// <param name="ListgObjAdd">Список объектов для добавления.</param>
public static void AddObjToDictionaryRendMenu(string  keyName, GameObject  gObjAdd, List<GameObject>  ListgObjAdd = null)
{
  // Null or empty keys are ignored without error.
  if (!string.IsNullOrEmpty(keyName))
	{
	  if (DictSetOfRendMenu==null)
		{
		DictSetOfRendMenu=new Dictionary<string , List<GameObject> >();
		}
	  List<GameObject> ListCur;
	  // For an existing key only gObjAdd is appended, even when null, and ListgObjAdd is ignored.
	  // Null entries are dropped on the next open.
	  if (DictSetOfRendMenu.ContainsKey(keyName))	//есть ключ в словаре то добавляем объект к списку, иначе добавляем новый объект в справочник
		{//есть ключ в словаре то добавляем объект к списку
		if (DictSetOfRendMenu.TryGetValue( keyName, out ListCur ))  //объект по имени словаря = keyName
			{
			ListCur.Add(gObjAdd);
			}
		}
	  else
		{//иначе добавляем новый объект в справочник
		ListCur=new List<GameObject>();
		if (gObjAdd!=null) {ListCur.Add(gObjAdd);}//подготовленный список к рендеру
		if (ListgObjAdd!=null) {ListCur.AddRange(ListgObjAdd);}//если существует список ListgObjAdd то добавляем
		DictSetOfRendMenu.Add(keyName,ListCur);
		}
	}

}

/// <summary>
/// Убрать словарь с заранее заготовленными объектами для рендера меню.
/// </summary>
/// <param name="keyName">Имя ключа словаря.</param>
public static void RemoveKeyFromDictionaryRendMenu(string  keyName)
{
  if (!string.IsNullOrEmpty(keyName) && DictSetOfRendMenu!=null)
	{
	if(DictSetOfRendMenu.ContainsKey(keyName))	//есть ключ в словаре то удаляем объект из справочника
		{
		// Only the dictionary entry is removed; the listed objects are neither hidden nor
		// destroyed.
		DictSetOfRendMenu.Remove(keyName);
		}
	}
}

/// <summary>
/// Проверить есть ли объект в заранее заготовленные объекты для рендера меню.
/// </summary>
/// <param name="keyName">Имя ключа словаря.</param>
public static bool IsKeyAlreadyInDictionary(string  keyName)
{
  bool isKey=false;
  if (DictSetOfRendMenu!=null)
	{
	  // keyName must not be null once the dictionary exists, because Dictionary.ContainsKey throws
	  // on a null key.
	  if (DictSetOfRendMenu.ContainsKey(keyName))	//есть ключ в словаре
		{
         isKey=true;
		}
	}
  return(isKey);
}

/// <summary>
/// Взять ключ который первоначально был послан для заполнения рендер меню из словаря.
/// </summary>
public static string  GetOpenedKeyMenu()
{ 
  return(openedKeyMenu);
}

//-------конец методов управления

//----------------методы рендера и списков переходов
public static void  OpenRenderMenu(RenderMenuParameters pRenderParameters)
{
countOpenedHorizBands=0;//количество открывшихся горизонтальных полос
//------ если в словаре нет ничего по ключу keyName, то выходим
  if ( string.IsNullOrEmpty(pRenderParameters.keyDictName)
       || DictSetOfRendMenu==null 
	   || !DictSetOfRendMenu.ContainsKey(pRenderParameters.keyDictName)
     ) {return;}

//---проверка если рендер уже в процессе то запоминаем новые параметры
 if (!string.IsNullOrEmpty(openedKeyMenu)) 
	{//если рендер в процессе то закрываем текущее, запоминаем параметр и по окончанию закрытия запускаем новый рендер.
	// The request is parked and the current menu closed. CallOnEndCloseFullImage reopens with it
	// once the close completes, and OpenRenderMenu clears it when that open finishes.
	PNextForOpenRendParam=pRenderParameters;
	CloseRenderMenu();
	return;
	}
  //----
    MainMenuGlobClass.CurOpenSubMenu=pRenderParameters.CurOpenSubMenu;	//для того чтобы в главном меню не отображать текущее меню как доступное
  
  // Locked for the whole open animation and released in CallOnEndOfLastScaleOpen.
  ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full); //лочим события мышки до окончания
 
  openedKeyMenu=pRenderParameters.keyDictName;//запоминаем ключ контейнера
  //---параметры из глобальных переменных
  countDivParts=pRenderParameters.countDivParts;

//--удаление временных объектов
  while(ListBufDeleteAfterCloseObjs.Count!=0)
	{
	// Temporaries left from the previous menu are destroyed before new buttons are added to the
	// same list.
	GameObject PBufObj=ListBufDeleteAfterCloseObjs[0];
	ListBufDeleteAfterCloseObjs.RemoveAt(0);
	if (PBufObj!=null)	{UnityEngine.Object.DestroyImmediate(PBufObj);}
	}
 //-------	
 if (string.IsNullOrEmpty(pRenderParameters.sourceLayer)) {sourceLayer="Default";} else {sourceLayer=pRenderParameters.sourceLayer;}//Берем лэйер (слой)
//--------------------------------	
  
  DictSetOfRendMenu.TryGetValue(pRenderParameters.keyDictName,out ListBufOpenMenuObjs);//объект по имени словаря = keyName (извлекаем из словаря подготовленных для рендера объектов по ключу) получается что меню идет как список
  
	//===============	
  	if (ListBufOpenMenuObjs!=null)
		{
          int ind=0;
		  Make_active_on_open=pRenderParameters.Make_case_for_active;//способ контроля ввода элементов в скриншот
		  while(ind<ListBufOpenMenuObjs.Count)
		  {
		    GameObject PObjCur=ListBufOpenMenuObjs[ind];
		    // RemoveAt shifts the rest down, so the index is not advanced for a removed entry.
		    if (PObjCur==null) {ListBufOpenMenuObjs.RemoveAt(ind);continue;}//если объект удалён то убираем из списка
			ind++;
		    PObjCur.layer=LayerMask.NameToLayer("RendTexture_camera");
			switch(pRenderParameters.Make_case_for_active)
			{
			 case En_condition_enable.all:{PObjCur.SetActive(true);break;}
			 case En_condition_enable.if_rend_enable:
			        {
				  	     // Objects reaching this case must have a Renderer component; otherwise
				  	     // GetComponent returns null and reading enabled throws. With nothing, the
				  	     // active state is left as it is.
				  	     if (PObjCur.GetComponent<Renderer>().enabled) {PObjCur.SetActive(true);}
				  	     break;
			        }
			default: break;
			}
			
			//--определяем фон меню за которым будет открываться только меню выбора (то же условие что и при определении поля рендера = по имени pRenderParameters.Name_bgMenuObj)
		    if (string.Compare(PObjCur.name,pRenderParameters.Name_bgMenuObj)==0)
			{bgMenuObj=PObjCur;
			  if (bgMenuObj.GetComponent<subbg_for_rend_menu_class>()==null)
				  {
				  bgMenuObj.AddComponent<subbg_for_rend_menu_class>();//добавляем скрипт на объект
				  }
			}
			//параметры смещения заранее определённых кнопок пере рендером. Используем в начале опроса, чтобы элементы ввели свои параметры следующими опросами коллайдера.
			I3dScaleInitParam mInterf=PObjCur.GetComponent<I3dScaleInitParam>();//для определения параметров инициализации
			 if (mInterf!=null) { mInterf.SetInitialParameters(pRenderParameters.offset_pos_v3);}
		  }
		}

//====================
//--создаём кнопки в текущем объекте для рендера (размещаем тут, т.к. после формирования полей рендера изменяем координаты (расширяем их с запасом) случайными путями)
    ID_Menu++;
	float zpos=pRenderParameters.UpLeftPosBtn.z;
	if(!pRenderParameters.b_use_atlas_for_btn) //по отдельным спрайтам
	{
	// A path left empty keeps the sprite loaded by an earlier open, since these fields are static.
	if (!string.IsNullOrEmpty(pRenderParameters.path_gamed_btn_texture_set)) { pSpriteGamed=Resources.Load(pRenderParameters.path_gamed_btn_texture_set,typeof(Sprite)) as Sprite;}//если имя не пустое то подгружаем спрайт
	if (!string.IsNullOrEmpty(pRenderParameters.path_not_access_btn_texture_set)) { pSpriteNotAccess=Resources.Load(pRenderParameters.path_not_access_btn_texture_set,typeof(Sprite)) as Sprite;}//если имя не пустое то подгружаем спрайт
	if (!string.IsNullOrEmpty(pRenderParameters.path_opened_btn_texture_set)) { pSpriteOpened=Resources.Load(pRenderParameters.path_opened_btn_texture_set,typeof(Sprite)) as Sprite;}//если имя не пустое то подгружаем спрайт
	}
//---проверка на ноль кнопок
	if ( pRenderParameters.countAllButtons!=0 )
		{
      if (pRenderParameters.BufObjButtons==null)//создаём кнопки
		  {
		  for(int indBtn=0; indBtn<pRenderParameters.countAllButtons;indBtn++)
		    {
		    GameObject PBtnObj=new GameObject();
			ListBufDeleteAfterCloseObjs.Add(PBtnObj);	//добавляем в список для удаления после рендера	
		    PBtnObj.name="btn_rendmenu_"+ID_Menu.ToString()+"_"+indBtn.ToString();
		    PBtnObj.layer=LayerMask.NameToLayer("RendTexture_camera");//накладываем слой рендера, чтобы не перриховало на вид
		    SpriteRenderer PRendBtn=PBtnObj.AddComponent<SpriteRenderer>();
			if(!pRenderParameters.b_use_atlas_for_btn) //по отдельным спрайтам
			{
			// State 0 is not accessible, 1 opened and 2 gamed; any other value leaves the sprite
			// empty. bufStateButtons must hold at least countAllButtons entries.
			if(pRenderParameters.bufStateButtons[indBtn]==0) {PRendBtn.sprite=pSpriteNotAccess;}
			  else if(pRenderParameters.bufStateButtons[indBtn]==1) {PRendBtn.sprite=pSpriteOpened;}
			    else if(pRenderParameters.bufStateButtons[indBtn]==2)  {PRendBtn.sprite=pSpriteGamed;}
		   PBtnObj.AddComponent<BoxCollider2D>();
		   }
		   else if(!pRenderParameters.b_use_font_text)//из атласа картинок
		   {
		    button_chang_img_behav PCBtn=PBtnObj.AddComponent<button_chang_img_behav>();
		    StructDefineGuiBtn ParamBtn;
		     // In the atlas and font paths, any state other than 0 or 1 falls through to the gamed
		     // set. State 0 uses the opened set instead of the not-access set when
		     // b_use_inactive_as_notaccess is on.
		     if(pRenderParameters.bufStateButtons[indBtn]==0)
			   {
			    if(!pRenderParameters.b_use_inactive_as_notaccess)
			      {
		           ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_not_access;
                   ParamBtn.nameNorm=pRenderParameters.name_not_access_image_btn;
                   // Hover, pressed and inactive images are looked up by adding _h, _d and _i to
                   // the base name.
                   ParamBtn.nameHover=pRenderParameters.name_not_access_image_btn+"_h";
                   ParamBtn.namePressed=pRenderParameters.name_not_access_image_btn+"_d";
                   ParamBtn.nameInActive=pRenderParameters.name_not_access_image_btn+"_i";
			       ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_notaccess;
			       ParamBtn.SpriteHover=pRenderParameters.SpriteHover_notaccess;
			       ParamBtn.SpritePressed=pRenderParameters.SpritePressed_notaccess;
			       ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_notaccess;
			       }
				   else
			      {
		           ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_opened;//исключаем использование "inactive"
                   ParamBtn.nameNorm=pRenderParameters.name_opened_image_btn;
                   ParamBtn.nameHover=pRenderParameters.name_opened_image_btn+"_h";
                   ParamBtn.namePressed=pRenderParameters.name_opened_image_btn+"_d";
                   ParamBtn.nameInActive=pRenderParameters.name_opened_image_btn+"_i";
			       ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_opened;
			       ParamBtn.SpriteHover=pRenderParameters.SpriteHover_opened;
			       ParamBtn.SpritePressed=pRenderParameters.SpritePressed_opened;
			       ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_opened;
			       }
               }
            else if(pRenderParameters.bufStateButtons[indBtn]==1)
			   {
		       ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_opened;
               ParamBtn.nameNorm=pRenderParameters.name_opened_image_btn;
               ParamBtn.nameHover=pRenderParameters.name_opened_image_btn+"_h";
               ParamBtn.namePressed=pRenderParameters.name_opened_image_btn+"_d";
               ParamBtn.nameInActive=pRenderParameters.name_opened_image_btn+"_i";
			   ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_opened;
			   ParamBtn.SpriteHover=pRenderParameters.SpriteHover_opened;
			   ParamBtn.SpritePressed=pRenderParameters.SpritePressed_opened;
			   ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_opened;
			   }
             else
			   {
		       ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_gamed;
               ParamBtn.nameNorm=pRenderParameters.name_gamed_image_btn;
               ParamBtn.nameHover=pRenderParameters.name_gamed_image_btn+"_h";
               ParamBtn.namePressed=pRenderParameters.name_gamed_image_btn+"_d";
               ParamBtn.nameInActive=pRenderParameters.name_gamed_image_btn+"_i";
			   ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_gamed;
			   ParamBtn.SpriteHover=pRenderParameters.SpriteHover_gamed;
			   ParamBtn.SpritePressed=pRenderParameters.SpritePressed_gamed;
			   ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_gamed;
			   }
			 PCBtn.InitMyButton(ParamBtn);
			button_scale_behav PSclBtn=PBtnObj.AddComponent<button_scale_behav>();//добавляем компонент с параметрами скалирования
			PSclBtn.InitMyButton(0.1f,1.07f);
			 }
		   else //использует шрифт
		   {
		    buttonfont_chang_img_behav PCBtn=PBtnObj.AddComponent<buttonfont_chang_img_behav>();
		    StructDefineGuiBtnWithFont ParamBtn;
			 if(pRenderParameters.bufStateButtons[indBtn]==0)
			   {
			    if(!pRenderParameters.b_use_inactive_as_notaccess)
			      {
		           ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_not_access;
                   ParamBtn.nameNorm=pRenderParameters.name_not_access_image_btn;
                   ParamBtn.nameHover=pRenderParameters.name_not_access_image_btn+"_h";
                   ParamBtn.namePressed=pRenderParameters.name_not_access_image_btn+"_d";
                   ParamBtn.nameInActive=pRenderParameters.name_not_access_image_btn+"_i";
			       ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_notaccess;
			       ParamBtn.SpriteHover=pRenderParameters.SpriteHover_notaccess;
			       ParamBtn.SpritePressed=pRenderParameters.SpritePressed_notaccess;
			       ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_notaccess;
			       }
				   else
			      {
		           ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_opened;//исключаем использование "inactive"
                   ParamBtn.nameNorm=pRenderParameters.name_opened_image_btn;
                   ParamBtn.nameHover=pRenderParameters.name_opened_image_btn+"_h";
                   ParamBtn.namePressed=pRenderParameters.name_opened_image_btn+"_d";
                   ParamBtn.nameInActive=pRenderParameters.name_opened_image_btn+"_i";
			       ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_opened;
			       ParamBtn.SpriteHover=pRenderParameters.SpriteHover_opened;
			       ParamBtn.SpritePressed=pRenderParameters.SpritePressed_opened;
			       ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_opened;
			       }
               }
            else if(pRenderParameters.bufStateButtons[indBtn]==1)
			   {
		       ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_opened;
               ParamBtn.nameNorm=pRenderParameters.name_opened_image_btn;
               ParamBtn.nameHover=pRenderParameters.name_opened_image_btn+"_h";
               ParamBtn.namePressed=pRenderParameters.name_opened_image_btn+"_d";
               ParamBtn.nameInActive=pRenderParameters.name_opened_image_btn+"_i";
			   ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_opened;
			   ParamBtn.SpriteHover=pRenderParameters.SpriteHover_opened;
			   ParamBtn.SpritePressed=pRenderParameters.SpritePressed_opened;
			   ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_opened;
			   }
             else
			   {
		       ParamBtn.numAtlas=(byte)pRenderParameters.num_atlas_gamed;
               ParamBtn.nameNorm=pRenderParameters.name_gamed_image_btn;
               ParamBtn.nameHover=pRenderParameters.name_gamed_image_btn+"_h";
               ParamBtn.namePressed=pRenderParameters.name_gamed_image_btn+"_d";
               ParamBtn.nameInActive=pRenderParameters.name_gamed_image_btn+"_i";
			   ParamBtn.SpriteNorm=pRenderParameters.SpriteNorm_gamed;
			   ParamBtn.SpriteHover=pRenderParameters.SpriteHover_gamed;
			   ParamBtn.SpritePressed=pRenderParameters.SpritePressed_gamed;
			   ParamBtn.SpriteInActive=pRenderParameters.SpriteInActive_gamed;
			   }
			    ParamBtn.characterSize=0.180f;
			    ParamBtn.ColorHover=Color.white;
			    ParamBtn.ColorInActive=Color.white;
			    ParamBtn.ColorNormal=Color.white;
			    ParamBtn.ColorPressed=Color.white;
			    ParamBtn.fontSize=24;
			    ParamBtn.fontStyle=FontStyle.Normal; 
			    ParamBtn.bCopyTag=false;
			    ParamBtn.bMakeAsChild=true;
		        ParamBtn.fontTemplateType= En_typeFontTemplate.arial_font;
			    ParamBtn.textRotation=Quaternion.identity;
			    ParamBtn.posOffset=pRenderParameters.v3_offset_text_pos;
                // BufFontText needs an entry for every button index.
                ParamBtn.Text=pRenderParameters.BufFontText[indBtn];
			    PCBtn.InitMyButton(ParamBtn);//без отдельного спрайта фона
				// The title text object is destroyed together with the buttons when the list is
				// cleared.
				ListBufDeleteAfterCloseObjs.Add(PCBtn.GetTitleTextObj());	//добавляем в список для удаления после рендера 
			button_scale_behav PSclBtn=PBtnObj.AddComponent<button_scale_behav>();//добавляем компонент с параметрами скалирования
			PSclBtn.InitMyButton(0.1f,1.07f);
			  //---отображение кнопок "неактивированных" (можно отображать кнопки не доступные как неактивные)
			  if(pRenderParameters.bufStateButtons[indBtn]==0 && pRenderParameters.b_use_inactive_as_notaccess)
			    {
				// With b_use_inactive_as_notaccess, a state-0 button shows the opened images but
				// is put into its inactive state.
				PCBtn.SetInActive(false);
				}
		   }
		 //--------------
		  btn_render_menu_class sc=PBtnObj.AddComponent<btn_render_menu_class>();//добавляем позиционные параметры для формирования поля рендера
		   sc.id_menu=ID_Menu;
		   sc.btn_num=indBtn;
		   sc.state_btn=pRenderParameters.bufStateButtons[indBtn];
		 //-------------
		 //---корректируем координаты и выводим-----
		 int indColumn=indBtn%pRenderParameters.count_btn_in_row;
		 // Buttons fill rows left to right, count_btn_in_row per row. That count must be above
		 // zero, since the integer modulo above throws on zero. For example, with 4 per row,
		 // button 6 lands in column 2, row 1, at UpLeftPosBtn + (2*step_btn_X, 1*step_btn_Y).
		 int indRow=Mathf.FloorToInt((float)indBtn/(float)pRenderParameters.count_btn_in_row);
		 //----для одной строки кнопок без переносов будет indRow==0
		 Vector3 v;
		 v.x=pRenderParameters.UpLeftPosBtn.x+indColumn*pRenderParameters.step_btn_X;
		 v.y=pRenderParameters.UpLeftPosBtn.y+indRow*pRenderParameters.step_btn_Y;
		 v.z=zpos;
		 PBtnObj.transform.position=v;
		}
	   }
	else //используем готовый список кнопок (объектов)
	  {
	  foreach(GameObject PBufObj in pRenderParameters.BufObjButtons)
	       {
	       switch(pRenderParameters.Make_case_for_active)
			{
			 case En_condition_enable.all:{PBufObj.SetActive(true);break;}
			 case En_condition_enable.if_rend_enable:
			        {
				  	     if (PBufObj.GetComponent<Renderer>().enabled) {PBufObj.SetActive(true);}
				  	     break;
			        }
			default: break;
			}
	        PBufObj.layer=LayerMask.NameToLayer("RendTexture_camera");//накладываем слой рендера, чтобы не перриховало на вид
	        // Supplied buttons are appended to the dictionary's own list, so they are restored and
	        // hidden together with the rest of the menu.
	        ListBufOpenMenuObjs.Add(PBufObj);//дополняем список на рендер
	       }	   
	  }
	}
//===============
//--задание констант для рендера (размер экрана назначенный для камеры рендера)
PTextureCamera.gameObject.SetActive(true);//актвизим рендерную камеру для расчета ортогоонального размера

  // bgMenuObj must have been found by name in the list above and must carry a SpriteRenderer. It
  // is set to null after every close, so each open has to find it again.
  Vector3 bufV3=bgMenuObj.transform.position;
  bufV3.z=-10f; 
  PTextureCamera.gameObject.transform.position=bufV3;//задание позиции камеры

  
 Bounds boundsBg=bgMenuObj.GetComponent<SpriteRenderer>().bounds;//параметры текущего фона
 Vector3 vSize=boundsBg.size;//выбираем размер
 // The camera frame is made to match the background bounds exactly: aspect is width over height,
 // and orthographicSize is half the height. For example, 19.2 x 10.8 gives aspect 1.78 and size
 // 5.4.
 PTextureCamera.aspect=vSize.x/vSize.y;
 PTextureCamera.orthographicSize=vSize.y/2;


  int x=1;int y=1;
  // Capture size is the background's world size times 100, truncated. For example, a 19.2 x 10.8
  // background gives 1920 x 1080. These two values are also reused by CloseRenderMenu.
  width_pix_rend=(int) (vSize.x*100);
  height_pix_rend=(int)(vSize.y*100);
  while(x<width_pix_rend) {x=x<<1;}
  while(y<height_pix_rend) {y=y<<1;}
//--------------------
  x=width_pix_rend;y=height_pix_rend;
  
  // Created on every open and released before this method returns, with a 16-bit depth buffer.
  RenderTexture BuffTex=new RenderTexture(width_pix_rend, height_pix_rend, 16, RenderTextureFormat.ARGB32);// созадем временную текстуру 

//-------камера снимает скриншот текущего фона и назначена на текущее место с текущим аспектом(соотношением сторон)------
   PTextureCamera.targetTexture=BuffTex;//камера рендерит текстуру
   PTextureCamera.Render();//принудительное наложение спрайтов  
   // ReadPixels below copies from the active render texture, so it must be set after Render and
   // before any ReadPixels. It is reset to null once all strips are read.
   RenderTexture.active=BuffTex;//готовую картинку отправляем на запись текстуры 

  //-----проверяем по типу открытия
 typeOfOpen=pRenderParameters.openType;
 if(pRenderParameters.openType== En_opening_type.vert_bands)//полоски вертикальные
  {
//делим на полоски в зависимости от количества countDivParts
//--создаём временную текстуру для экрана внутри меню
  BufScrShotMenuPartsObj=new GameObject[pRenderParameters.countDivParts];
  Vector3 vScrShot=bgMenuObj.transform.position;//смещаем в верхний левый угол 
  vScrShot.x=bgMenuObj.GetComponent<SpriteRenderer>().bounds.min.x;

  float deltaSizePosX=0; Texture2D PrTex;int indStart=0;int indSizePartRend=0;

  deltaSizePosX=0f;
  
  Vector3 vMasStartParts=new Vector3(1,0.025f,1);//увеличиваем начальный масштаб для перекрытия границ и меняем прозрачность для более быстрого высвечивания огонька на поверхности экрана

  // Band width in whole pixels, truncated. For example, 1920 px over 7 bands gives 274, so 7*274 =
  // 1918 and the last 2 columns are never copied.
  indSizePartRend=(int)(vSize.x*100/pRenderParameters.countDivParts);//количество пикселей разбитых по частям
  deltaSizePosX=vSize.x/pRenderParameters.countDivParts;//смещение начальной координаты по экрану
  for(int iScale=0; iScale<pRenderParameters.countDivParts;iScale++)
  {
   // Every band after the first is read 2 pixels wider on each side (indSizePartRend+4 starting at
   // indStart-2), so neighbouring strips overlap at their seams. When that widened read would
   // reach the texture edge, the plain width is read instead. For example, 1920 px in 4 bands of
   // 480: band 1 reads 478..961, while band 3 starts at 1440 and 1440+480+1 > 1920, so it reads
   // 1440..1919 unpadded.
   if(indStart+indSizePartRend+1<=width_pix_rend)//для того чтобы не было ошибки при выходе 
     {
     if(indStart==0){PrTex=new Texture2D(indSizePartRend,height_pix_rend,TextureFormat.ARGB32,false);
                     PrTex.filterMode=FilterMode.Bilinear;//задание фильтра для сглаживания
                     PrTex.ReadPixels(new Rect(indStart,0,indSizePartRend,height_pix_rend),0,0);}
        else    {PrTex=new Texture2D(indSizePartRend+4,height_pix_rend,TextureFormat.ARGB32,false);
                   PrTex.filterMode=FilterMode.Bilinear;//задание фильтра для сглаживания
                   PrTex.ReadPixels(new Rect(indStart-2,0,indSizePartRend+4,height_pix_rend),0,0);}//отщуп с выравниванием полосок слева и справа на 2 пиксела
      }
   else {PrTex=new Texture2D(indSizePartRend,height_pix_rend,TextureFormat.ARGB32,false);
         PrTex.filterMode=FilterMode.Bilinear;//задание фильтра для сглаживания
         PrTex.ReadPixels(new Rect(indStart,0,indSizePartRend,height_pix_rend),0,0);}//на последней полоске может быть нехватка пикселей для вывода в нужном размере без заужения

   PrTex.Apply();
   // Strip names are ScrShotMenuObj_<ID_Menu>_<index>, with the index padded to two digits below
   // 10, e.g. ScrShotMenuObj_3_07. Each strip is centred at the background's left edge plus
   // (index+0.5) band widths, and each later one sits 0.05 further along -z. For example, 19.2
   // wide in 4 bands puts centres at min.x+2.4, 7.2, 12.0 and 16.8.
   BufScrShotMenuPartsObj[iScale]=new GameObject();//создаём игровой объект
   //меняем имя объекта на уникальное для обращения к объектам из скриптов
   if(iScale<10)BufScrShotMenuPartsObj[iScale].name="ScrShotMenuObj_"+ID_Menu.ToString()+"_0"+iScale.ToString();
      else BufScrShotMenuPartsObj[iScale].name="ScrShotMenuObj_"+ID_Menu.ToString()+"_"+iScale.ToString();
   //------проставляем параметры для позиций и аниматора------
   BufScrShotMenuPartsObj[iScale].transform.position=new Vector3( vScrShot.x+iScale*deltaSizePosX+deltaSizePosX/2, 
   				     vScrShot.y,
					 vScrShot.z-iScale*0.05f);
									 
   BufScrShotMenuPartsObj[iScale].transform.localScale=vMasStartParts;
   BufScrShotMenuPartsObj[iScale].layer=LayerMask.NameToLayer(sourceLayer);//накладываем слой рендера
  //добавляем скрипт на отщуп горизонтальности
   BufScrShotMenuPartsObj[iScale].AddComponent<ScrShotRendMenuClass>();

   // Only strip 0 gets the F_start_scale trigger. The others are created inactive and woken one at
   // a time by CallOnEndPartOfScaleOpen, so the reveal runs left to right.
   Animator BufControllerRes=BufScrShotMenuPartsObj[iScale].AddComponent<Animator>() as Animator;//добавляем компонент анимации
   BufControllerRes.runtimeAnimatorController=AnimCtrlResScrShot;//назначаем контроллер

   SpriteRenderer BufSprite=BufScrShotMenuPartsObj[iScale].AddComponent<SpriteRenderer>() as SpriteRenderer;
   //назначаем спрайт
   BufSprite.sprite= Sprite.Create(PrTex as Texture2D, new Rect(0,0,PrTex.width,PrTex.height), new Vector2(0.5f,0.5f));
   //запускаем первый трригер остальные запускаем после отработки полной отрисовки

   if(iScale==0) {BufControllerRes.SetTrigger("F_start_scale");}//запускам первый триггер. остальные не запускаем
     else {BufScrShotMenuPartsObj[iScale].SetActive(false);}
   
   indStart+=indSizePartRend;
  }
  
 }
else if(pRenderParameters.openType== En_opening_type.horiz_bands)//если ролинды горизонтальные
  {
//делим на полоски в зависимости от количества countDivParts
//--создаём временную текстуру для экрана внутри меню
  BufScrShotMenuPartsObj=new GameObject[pRenderParameters.countDivParts];
  Vector3 vScrShot=bgMenuObj.transform.position;//смещаем в верхний левый угол 
  vScrShot.y=bgMenuObj.GetComponent<SpriteRenderer>().bounds.max.y;

  float deltaSizePosY=0;Texture2D PrTex;int indStart=0;int indSizePartRend=0;
  
  // Holds bounds.max.y, the background's top edge. Strip i is centred at top - (i+1)*band height +
  // band height/2, so strip 0 is topmost. For example, height 10.8 in 4 strips gives 2.7 each,
  // with centres at top-1.35, -4.05, -6.75 and -9.45.
  float yMinPos=bgMenuObj.GetComponent<SpriteRenderer>().bounds.max.y;//позиция основы
  
  deltaSizePosY=0f;

  indSizePartRend=(int)(vSize.y*100/pRenderParameters.countDivParts);//количество пикселей разбитых по частям
  deltaSizePosY=vSize.y/pRenderParameters.countDivParts;//смещение начальной координаты по экрану
  for(int iScale=0; iScale<pRenderParameters.countDivParts;iScale++)
  {
   if(indStart+indSizePartRend+1<=height_pix_rend)//для того чтобы не было ошибки при выходе 
     {
     if(indStart==0){PrTex=new Texture2D(width_pix_rend,indSizePartRend,TextureFormat.ARGB32,false);
                     PrTex.filterMode=FilterMode.Bilinear;//задание фильтра для сглаживания
                     PrTex.ReadPixels(new Rect(0,0,width_pix_rend,indSizePartRend),0,0);}
        else    {PrTex=new Texture2D(width_pix_rend,indSizePartRend,TextureFormat.ARGB32,false);
                   PrTex.filterMode=FilterMode.Bilinear;//задание фильтра для сглаживания
                   PrTex.ReadPixels(new Rect(0,indStart,width_pix_rend,indSizePartRend),0,0);}
      
      }
   else {PrTex=new Texture2D(width_pix_rend,indSizePartRend,TextureFormat.ARGB32,false);
         PrTex.filterMode=FilterMode.Bilinear;//задание фильтра для сглаживания
         PrTex.ReadPixels(new Rect(0,indStart,width_pix_rend,indSizePartRend),0,0);}//на последней полоске может быть нехватка пикселей для вывода в нужном размере без заужения

   PrTex.Apply();
   
   BufScrShotMenuPartsObj[iScale]=new GameObject();//создаём игровой объект
   //меняем имя объекта на уникальное для обращения к объектам из скриптов
   if(iScale<10)BufScrShotMenuPartsObj[iScale].name="ScrShotMenuObj_"+ID_Menu.ToString()+"_0"+iScale.ToString();
      else BufScrShotMenuPartsObj[iScale].name="ScrShotMenuObj_"+ID_Menu.ToString()+"_"+iScale.ToString();
   //------проставляем параметры для позиций и аниматора------
   //--для того чтобы полоски появлялись с разворотом на угловых точках страницы
     if((iScale % 2)==0) BufScrShotMenuPartsObj[iScale].transform.position=new Vector3( vScrShot.x+vSize.x/4, 
   				     yMinPos-deltaSizePosY*(iScale+1)+deltaSizePosY/2,//выравнивание по центру
					 vScrShot.z-iScale*0.05f);
						else BufScrShotMenuPartsObj[iScale].transform.position=new Vector3( vScrShot.x-vSize.x/4, 
   				         yMinPos-deltaSizePosY*(iScale+1)+deltaSizePosY/2,//выравнивание по центру
					     vScrShot.z-iScale*0.05f);
									 
   BufScrShotMenuPartsObj[iScale].transform.localScale=Vector3.one;
   BufScrShotMenuPartsObj[iScale].layer=LayerMask.NameToLayer(sourceLayer);//накладываем слой рендера
  //добавляем скрипт на отщуп горизонтальности
   ScrShotRendMenuClass Pscr=BufScrShotMenuPartsObj[iScale].AddComponent<ScrShotRendMenuClass>();
   // Even-indexed strips start a quarter of the background width right of its centre, and odd ones
   // a quarter left. StartHorizBandMove receives the background centre x.
   Pscr.StartHorizBandMove(bgMenuObj.transform.position.x);
   // Unlike vertical bands, every horizontal strip starts at full scale and gets its trigger at
   // once. The open completes only after CallOnEndMoveHorizBand has been called once per strip.
   Animator BufControllerRes=BufScrShotMenuPartsObj[iScale].AddComponent<Animator>() as Animator;//добавляем компонент анимации
   BufControllerRes.runtimeAnimatorController=AnimCtrlResScrShot;//назначаем контроллер

   SpriteRenderer BufSprite=BufScrShotMenuPartsObj[iScale].AddComponent<SpriteRenderer>() as SpriteRenderer;
   //назначаем спрайт
   BufSprite.sprite= Sprite.Create(PrTex as Texture2D, new Rect(0,0,PrTex.width,PrTex.height), new Vector2(0.5f,0.5f));
   //запускаем триггер на каждой полоске
    {BufControllerRes.SetTrigger("F_start_scale");}
   
   indStart+=indSizePartRend;
  }
  }

//---закрываем временные рендерные камера и текстуру
  RenderTexture  .active=null;
  // Each strip already holds its own Texture2D copy made by ReadPixels and Apply, so the render
  // texture can be released here without affecting the sprites.
  PTextureCamera.targetTexture=null;
  BuffTex.Release();
  UnityEngine.Object.Destroy(BuffTex);
  PTextureCamera.gameObject.SetActive(false);//деактивируем рендерную камеру
  // Any queued request has now been opened, so it is dropped to keep CallOnEndCloseFullImage from
  // reopening it.
  PNextForOpenRendParam=null;
 }



public static void  CloseRenderMenu()
{

  // With horizontal bands and another menu queued, the close skips the screenshot and its
  // animation. Objects are hidden, temporaries are destroyed, and CallOnEndCloseFullImage runs at
  // once, which opens the queued menu.
  if(typeOfOpen== En_opening_type.horiz_bands && PNextForOpenRendParam!=null)
    {
    //убираем экраны быстро
    //--скрываем все объекты меню
    if(ListBufOpenMenuObjs.Count>0)
	    {
	    foreach(GameObject PBufObj in ListBufOpenMenuObjs)
			{
			 PBufObj.SetActive(false);			
			}
	    }
	while(ListBufDeleteAfterCloseObjs.Count!=0)
		{
		GameObject PBufObj=ListBufDeleteAfterCloseObjs[0];
		ListBufDeleteAfterCloseObjs.RemoveAt(0);
		if (PBufObj!=null)	{UnityEngine.Object.DestroyImmediate(PBufObj);}
		}
	 //передаём ответ о закрытии меню открываемому автомату на следующем меню
     CallOnEndCloseFullImage();
     return;
	}
	
 // Nothing is open. openedKeyMenu is set in OpenRenderMenu and cleared only in
 // CallOnEndCloseFullImage.
 if (string.IsNullOrEmpty(openedKeyMenu)) {return;}

 ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full); //лочим события мышки до окончания
 //--переносим все объекты на слой рендерной камеры
    if(ListBufOpenMenuObjs.Count>0)
	    {
	    // The objects were returned to sourceLayer when the open finished, so they are moved back
	    // onto the capture layer for the closing screenshot.
	    foreach(GameObject PBufObj in ListBufOpenMenuObjs)
			{
			 PBufObj.layer=LayerMask.NameToLayer("RendTexture_camera");
			}
	    }
    if(ListBufDeleteAfterCloseObjs.Count>0)
	    {
	    foreach(GameObject PBufObj in ListBufDeleteAfterCloseObjs)
			{
			 PBufObj.layer=LayerMask.NameToLayer("RendTexture_camera");
			}
	    }
//--создаём временную текстуру для экрана внутри меню
  PTextureCamera.gameObject.SetActive(true);//актвизим рендерную камеру для расчета ортогоонального размера
  // Uses the pixel size stored by the last OpenRenderMenu, so the closing capture matches that
  // open's background.
  RenderTexture BuffTex=new RenderTexture(width_pix_rend, height_pix_rend, 16, RenderTextureFormat.ARGB32);// созадем временную текстуру 

//-------камера снимает скриншот текущего фона и назначена на текущее место с текущим аспектом(соотношением сторон)------
   PTextureCamera.targetTexture=BuffTex;//камера рендерит текстуру
   PTextureCamera.Render();//принудительное наложение спрайтов  
   RenderTexture.active=BuffTex;//готовую картинку отправляем на запись текстуры 
   Texture2D PrTex=new Texture2D(width_pix_rend, height_pix_rend, TextureFormat.ARGB32, false);
   PrTex.ReadPixels(new Rect(0,0,width_pix_rend,height_pix_rend),0,0);
   PrTex.Apply();
   RenderTexture.active=null;
   PTextureCamera.targetTexture=null;
   PTextureCamera.gameObject.SetActive(false);//деактивируем рендерную камеру
   BuffTex.Release();
   UnityEngine.Object.Destroy(BuffTex);
//--создаём игровой объект в котором содержится скриншот всего экрана(задистрибьюция из списковой обработки)
   ScrShotMenuObj=new GameObject();
//меняем имя объекта на уникальное для обращения к объектам из скриптов
   ScrShotMenuObj.name="ScrShotMenuObj_"+ID_Menu.ToString();
//назначаем позицию и слой
   ScrShotMenuObj.transform.position=bgMenuObj.transform.position;
   ScrShotMenuObj.layer=LayerMask.NameToLayer(sourceLayer);//назначаем слой объекта
   
   SpriteRenderer BufSprite=ScrShotMenuObj.AddComponent<SpriteRenderer>() as SpriteRenderer;
   //назначаем спрайт
   BufSprite.sprite= Sprite.Create(PrTex as Texture2D, new Rect(0,0,PrTex.width,PrTex.height), new Vector2(0.5f,0.5f));
   //--добавляем на объект скрипт быстрого выключения
   ScrShotMenuObj.AddComponent<ScrShotRendMenuClass>();//скрипт закрытия
   Animator BufControllerRes=ScrShotMenuObj.AddComponent<Animator>() as Animator;//добавляем компонент анимации

   BufControllerRes.runtimeAnimatorController=AnimCtrlResScrShotFull;//назначаем контроллер
   BufControllerRes.SetTrigger("F_start_close_scale");
  
  //---скрываем все объекты меню
    if(ListBufOpenMenuObjs.Count>0)
	    {
	    // Once the screenshot object stands in for the menu, the real objects are hidden.
	    foreach(GameObject PBufObj in ListBufOpenMenuObjs)
			 {
			  PBufObj.SetActive(false);
			 }
	    }

//--удаление временных объектов
  while(ListBufDeleteAfterCloseObjs.Count!=0)
	{
	GameObject PBufObj=ListBufDeleteAfterCloseObjs[0];
	ListBufDeleteAfterCloseObjs.RemoveAt(0); //удаляем текущий элемент списка
	if (PBufObj!=null)	{UnityEngine.Object.DestroyImmediate(PBufObj);}
	}
  
 }
//-------------
/// <summary>
/// Срабатывает на окончание работы короткой анимации 1/x части скриншота рендера (открытия меню).
/// </summary>
public static void  CallOnEndPartOfScaleOpen(int numScrShot)
{//запускаем анимацию на ралее открытие части полоски1
 // Strip n hands over to strip n+1, and the last strip, countDivParts-1, starts nothing here. For
 // example, with 5 strips, calls for 0..3 wake strips 1..4.
 if(numScrShot<(countDivParts-1))
      {BufScrShotMenuPartsObj[numScrShot+1].SetActive(true);//запускаем следующую часть экрана
       BufScrShotMenuPartsObj[numScrShot+1].GetComponent<Animator>().SetTrigger("F_start_scale");}
}
//--
/// <summary>
/// Срабатывает на окончание работы последней полной анимации всего скриншота рендера (открытия меню).
/// </summary>
public static void  CallOnEndOfLastScaleOpen(int numScrShot)
{
 // Only the last strip's call restores the real objects. Each is re-enabled per
 // Make_active_on_open and moved from the capture layer back to sourceLayer. Then the strips are
 // destroyed and the mouse lock taken in OpenRenderMenu is released.
 if(numScrShot==countDivParts-1)
   {
    //-если открыли всё и запустили последний трригер на полное открытие полоски, то активируем объекты исходного положения ранее убранного для рендера текста на слой
    foreach(GameObject PBufObj in ListBufOpenMenuObjs)	//возвращаем объекты выше экрана открытия
         {
		  switch(Make_active_on_open)
			{
			 case En_condition_enable.all:{PBufObj.SetActive(true);break;}
			 case En_condition_enable.if_rend_enable:
			        {
				  	     if (PBufObj.GetComponent<Renderer>().enabled) {PBufObj.SetActive(true);}
				  	     break;
			        }
			default: break;
			}
		    PBufObj.layer=LayerMask.NameToLayer(sourceLayer);//возвращаем в текущий слой рендера
	     }
      foreach(GameObject PBufObj in ListBufDeleteAfterCloseObjs)	//возвращаем объекты выше экрана открытия
         {
	      switch(Make_active_on_open)
			{
			 case En_condition_enable.all:{PBufObj.SetActive(true);break;}
			 case En_condition_enable.if_rend_enable:
			        {
				  	     if (PBufObj.GetComponent<Renderer>().enabled) {PBufObj.SetActive(true);}
				  	     break;
			        }
			default: break;
			}
		    PBufObj.layer=LayerMask.NameToLayer(sourceLayer);//возвращаем в текущий слой рендера
	     }
	     
		//--уничтожение временных объектов
		for(int indPart=0;indPart<countDivParts;indPart++){ UnityEngine.Object.Destroy(BufScrShotMenuPartsObj[indPart] as GameObject);}
		
	   // DontRequireReceiver makes this a no-op when the background has no such handler.
	   bgMenuObj.SendMessage("OnEndOpenRenderMenu", SendMessageOptions.DontRequireReceiver);//вызываем функцию окончательного создания объекта
	   ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);//анлочим события мышки после окончания
	 }
}

/// <summary>
/// Срабатывает на окончание работы закрытия последней анимации всего скриншота рендера (закрытия меню).
/// </summary>
public static void  CallOnEndCloseFullImage()
{
  // This empty key is the not-busy flag that OpenRenderMenu and CloseRenderMenu test. It has to be
  // cleared before the reopen at the end of this method; otherwise that OpenRenderMenu call would
  // see a menu still open and queue itself again instead of opening.
  openedKeyMenu=string.Empty;//признак что рендер закончен
  // The mouse lock taken in CloseRenderMenu is released only when a screenshot object is present.
  if (ScrShotMenuObj!=null)
	{
	 ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);//анлочим события мышки после окончания
     UnityEngine.Object.DestroyObject(ScrShotMenuObj);
	}
//--возвращаем активность фонового объекта открываемого меню
  bgMenuObj.SetActive(true);//включаем для посылки сообщения
   bgMenuObj.SendMessage("OnEndCloseRenderMenu", SendMessageOptions.DontRequireReceiver);//вызываем функцию окончательного создания объекта
  bgMenuObj.SetActive(false);//отключаем сразу после посылки сообщения
  //--
  MainMenuGlobClass.CurOpenSubMenu=MainMenuGlobClass.En_typeSubMenu.empty;//для того чтобы в главном меню не отображать текущее меню как недоступное

  // Cleared so the next OpenRenderMenu must find its background by name again.
  bgMenuObj=null;
  if(PNextForOpenRendParam!=null) {OpenRenderMenu(PNextForOpenRendParam);}//-автоматически открываем следующий экран
  }

//--для полоски горизонтальной
/// <summary>
/// Срабатывает на окончание работы горизонтальных полосок (открытия меню).
/// </summary>
 public static void CallOnEndMoveHorizBand()
  {
  // Passing countDivParts-1 satisfies the last-strip check in CallOnEndOfLastScaleOpen. The
  // counter is also reset at the start of every OpenRenderMenu.
  countOpenedHorizBands++;
   if(countOpenedHorizBands>=BufScrShotMenuPartsObj.Length)
     {countOpenedHorizBands=0;
      CallOnEndOfLastScaleOpen(countDivParts-1);}//вызываем окончание анимации полоски0 с заменой объекта и закрытием меню
  }

}
