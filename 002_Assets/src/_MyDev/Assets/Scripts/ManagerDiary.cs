/*
 * Keeps a paged in-game diary: scene objects register through the SetReference calls, ReloadDiary
 * rebuilds the page list from the space-separated string in
 * ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages, and OpenDiary shows the controls and draws
 * the current spread. All state is static and shared, so every SetReference call and ReloadDiary
 * must run before OpenDiary, SlideDiary or the slider handlers. Two page containers take turns:
 * the active one holds the current spread, and the other is filled with the next one at an offset
 * and animated in. FillVisiblePage word-wraps XML text into 18 pre-built text rows, and the slider
 * maps mouse x to a page index.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public static class ManagerDiary
{									 
	/// <summary>
	/// The two parent containers; during a slide the outgoing spread stays in one while the
	/// incoming spread is built in the other, and which one is active decides the branch taken in
	/// SlideDiary, IfClickOnOpenDiary and AnalysMouseOverSlider.
	/// </summary>
	static GameObject ObjParentpage1 = null;
	static GameObject ObjParentpage2 = null;

	static GameObject ObjBg1 = null;
	static GameObject ObjBg2 = null;

	static GameObject ObjPict1 = null;
	static GameObject ObjPict2 = null;

	static GameObject ObjPage1NumberL = null;
	static GameObject ObjPage1NumberR = null;

	static GameObject ObjPage2NumberR = null;
	static GameObject ObjPage2NumberL = null;

	static GameObject ObjLeftArrow = null;
	static GameObject ObjRightArrow = null;

	static GameObject ObjSlider = null;
	static GameObject ObjPointerSlider = null;
	static GameObject ObjBgDescSlider = null;
	static GameObject ObjTextDescSlider = null;

	/// <summary>
	/// World-space sprite widths captured at registration; UpdateSliderPointer and
	/// AnalysMouseOverSlider use them to convert between slider x and page index.
	/// </summary>
	static float WidthSlider = 0.0f;
	static float WidthPointerSlider = 0.0f;

	/// <summary>
	/// Positions copied from the objects' components at registration and reused as the base
	/// whenever the tooltip or pointer is moved.
	/// </summary>
	static Vector3 InitPositBgDescSlider;
	static Vector3 InitPositTextDescSlider;
	static Vector3 InitPositPointerSlider;

	static SpriteRenderer spRendBgDescSlider = null;
	static TextMesh TextMeshDescSlider = null;

	/// <summary>
	/// Page ids as strings, in the order they were gained; NumCurPage indexes this list, while the
	/// id itself builds the sprite path and the XML tag name.
	/// </summary>
	static List <string> ListPagesDiary;

	/// <summary>
	/// Each page holds at most 18 rows, and a row is filled with words until its rendered width
	/// would reach 3.13 world units.
	/// </summary>
	static readonly int DEF_count_rows_on_page = 18;
	static readonly float DEF_width_row_wcoord = 3.13f;
	public static readonly int DEF_Max_count_pages = 32;

	static int CountPages;
	/// <summary>
	/// Index into ListPagesDiary, or -1 when no page is loaded.
	/// </summary>
	public static int NumCurPage = -1;
	
	/// <summary>
	/// Public state flags; within this file F_diary_closing is only ever set to true and
	/// F_diary_closed only to false, while ReloadDiary resets opening, opened and sliding.
	/// </summary>
	public static bool F_diary_opened = false;
	public static bool F_diary_opening = false;
	public static bool F_diary_closing = false;
	public static bool F_diary_closed = true;
	public static bool F_diary_sliding = false;

	/// <summary>
	/// Row buffers for each container, created once by SetReferenceRowTextPage1 and reused for
	/// every page drawn.
	/// </summary>
	static GameObject[] BufRowTextPage1;
	static GameObject[] BufRowTextPage2;

	/// <summary>
	/// Everything that OpenDiary fades in and CloseDiary fades out; page content is removed and
	/// added here as spreads are swapped.
	/// </summary>
	public static List <GameObject> ListVisibleOpenedObjects;

	/// <summary>
	/// Objects placed on each container by FillVisiblePage, kept so they can be removed from the
	/// visible list and have their text cleared.
	/// </summary>
	static List <GameObject> ListPage1Content;
	static List <GameObject> ListPage2Content;
	//***************
	public static void SetReferenceParentDiary1(GameObject objRef)
	{
		ObjParentpage1 = objRef;
	}
	//*************************
	public static void SetReferenceParentDiary2(GameObject objRef)
	{
		ObjParentpage2 = objRef;
	}
	//***************
	public static void SetReferenceBgDiary1(GameObject objRef)
	{
		ObjBg1 = objRef;
	}
	//***************
	public static void SetReferenceBgDiary2(GameObject objRef)
	{
		ObjBg2 = objRef;
	}
	//***************
	public static void SetReferencePict1(GameObject objRef)
	{
		ObjPict1 = objRef;
	}
	//***************
	public static void SetReferencePict2(GameObject objRef)
	{
		ObjPict2 = objRef;
	}
	//***************
	public static void SetReferencePage1LNumber(GameObject objRef)
	{
		ObjPage1NumberL = objRef;
	}
	//***************
	public static void SetReferencePage1RNumber(GameObject objRef)
	{
		ObjPage1NumberR = objRef;
	}
	//***************
	public static void SetReferencePage2LNumber(GameObject objRef)
	{
		ObjPage2NumberL = objRef;
	}
	//***************
	public static void SetReferencePage2RNumber(GameObject objRef)
	{
		ObjPage2NumberR = objRef;
	}
	//***************
	public static void SetReferenceLeftArrow(GameObject objRef)
	{
		ObjLeftArrow = objRef;
	}
	//***************
	public static void SetReferenceRightArrow(GameObject objRef)
	{
		ObjRightArrow = objRef;
	}
	//***************
	public static void SetReferenceSlider(GameObject objRef)
	{
		ObjSlider = objRef;

		// Width comes from the renderer's world bounds at this moment, so the object needs a
		// SpriteRenderer and should already be at its final scale.
		WidthSlider = objRef.GetComponent <SpriteRenderer> ().bounds.size.x;
	}
	//***************
	public static void SetReferencePointerSlider (GameObject objRef)
	{
		ObjPointerSlider = objRef;

		InitPositPointerSlider = objRef.GetComponent <pointer_slider_diary_class> ().initial_position;

		WidthPointerSlider = objRef.GetComponent <SpriteRenderer> ().bounds.size.x;
	}
	//***************
	public static void SetReferenceBgDescSlider (GameObject objRef)
	{
		ObjBgDescSlider = objRef;

		InitPositBgDescSlider = objRef.GetComponent <label_bg_slider_diary_class> ().initial_position;

		spRendBgDescSlider = objRef.GetComponent <SpriteRenderer> ();
		// Hidden until the mouse is over the slider.
		spRendBgDescSlider.enabled = false;
	}

	//***************
	public static void SetReferenceTextDescSlider(GameObject objRef)
	{
		ObjTextDescSlider = objRef;

		InitPositTextDescSlider = objRef.GetComponent <string_text_diary_class> ().initial_position;

		TextMeshDescSlider = objRef.GetComponent <TextMesh> ();
		TextMeshDescSlider.text = string.Empty;
	}
	//*************************
	public static void SetReferenceRowTextPage1(GameObject objRef)
	{
		// Only the first call builds the buffers; later calls are ignored, and the clones survive
		// scene loads through DontDestroyOnLoad.
		if (BufRowTextPage1 == null) {
			BufRowTextPage1 = new GameObject[DEF_count_rows_on_page];
			BufRowTextPage1[0] = objRef;

			BufRowTextPage2 = new GameObject[DEF_count_rows_on_page];

			int ind;
			Vector3 v3;

			v3 = objRef.transform.position;

			// Row 0 of page 1 is the template itself and rows 1 to 17 are clones stepping down
			// 0.26 units each, so row 17 sits 4.42 units below it.
			for (ind = 1; ind < DEF_count_rows_on_page; ind++)
			{
				v3.y -= 0.26f ;
				BufRowTextPage1[ind] = GameObject.Instantiate(objRef, v3, Quaternion.identity) as GameObject;
				BufRowTextPage1[ind].name = "StringTextDiary1_" + (ind + 1).ToString();
				BufRowTextPage1[ind].GetComponent <string_text_diary_class>().initial_position = v3;
				Object.DontDestroyOnLoad(BufRowTextPage1[ind]);
			}
			//*************************************
			v3 = objRef.transform.position;
			
			// Every page 2 row is a clone, starting at the template's own position, so both
			// buffers line up row for row.
			for (ind = 0; ind < DEF_count_rows_on_page; ind++)
			{
				BufRowTextPage2[ind] = Object.Instantiate(objRef, v3, Quaternion.identity) as GameObject;
				BufRowTextPage2[ind].name = "StringTextDiary2_" + (ind + 1).ToString();
				BufRowTextPage2[ind].GetComponent <string_text_diary_class>().initial_position = v3;
				Object.DontDestroyOnLoad(BufRowTextPage2[ind]);
				v3.y -= 0.26f ;
			}
		}			
	}
	//*************************
	public static void ReloadDiary()
	{

		// The list is emptied in place when it already exists.
		if (ListPagesDiary == null) {
			ListPagesDiary = new List<string>();
		} else {
			if (ListPagesDiary.Count != 0)
				ListPagesDiary.RemoveRange(0, ListPagesDiary.Count);
		}

		NumCurPage = -1;

		F_diary_opening = false;
		F_diary_opened = false;
		F_diary_sliding = false;

		// Trimming first means that a leading or trailing space does not yield an empty page id.
		ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages = ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages.Trim();

		
		string [] numbersPage;

		string tempStr = ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages;


		if (string.IsNullOrEmpty(tempStr) == true)
				return ;

		// For example "3 7 12" gives ids "3", "7", "12" and NumCurPage 2, so the diary opens on
		// the last page gained.
		numbersPage = tempStr.Split(' ');

		ListPagesDiary.AddRange(numbersPage);

		if (numbersPage.Length != 0) 
			NumCurPage = numbersPage.Length - 1;

	}
	//*************************
	public static void EnableAndEmptyAllTextString()
	{
		int ind;
		// Activates every row of both buffers and blanks its text.
		for (ind = 0; ind < DEF_count_rows_on_page; ind++)
		{
			BufRowTextPage1[ind].SetActive(true);
			BufRowTextPage1[ind].GetComponent <TextMesh>().text = string.Empty;
			BufRowTextPage2[ind].SetActive(true);
			BufRowTextPage2[ind].GetComponent <TextMesh>().text = string.Empty;
		}
	}
	//*************************
	public static void DisableAllTextString()
	{
		int ind;
		for (ind = 0; ind < DEF_count_rows_on_page; ind++)
		{
			BufRowTextPage1[ind].SetActive(false);
			BufRowTextPage2[ind].SetActive(false);
		}
	}
	//*************************
	public static void DeactivatePageAfterSlide(int NumPage)
	{
		// A value of 1 hides container 1 and any other value hides container 2; only rows, whose
		// names start with StringTextDiary, get their text cleared.
		if (NumPage == 1) {
			ObjParentpage1.SetActive(false);

			if (ListPage1Content != null) {
				foreach (GameObject obj in ListPage1Content) {
					if (obj.name.Contains ("StringTextDiary")) {
						obj.GetComponent <TextMesh>().text = string.Empty;
					}
				}
			}
				

		} else {
			ObjParentpage2.SetActive(false);

			if (ListPage2Content != null) {
				foreach (GameObject obj in ListPage2Content) {
					if (obj.name.Contains ("StringTextDiary")) {
						obj.GetComponent <TextMesh>().text = string.Empty;
					}
				}
			}

		}
	}
	//*************************
	public static void OpenDiary()
	{
		F_diary_opening = true;
		F_diary_closed = false;

		// Both lists are reset on every open; ListPage2Content is left as it is and is cleared
		// when a slide next fills container 2.
		if (ListVisibleOpenedObjects == null) {
			ListVisibleOpenedObjects = new List<GameObject> ();
		} else {
			ListVisibleOpenedObjects.RemoveRange(0, ListVisibleOpenedObjects.Count);
		}

		if (ListPage1Content == null) {
			ListPage1Content = new List<GameObject> ();
		} else {
			ListPage1Content.RemoveRange(0, ListPage1Content.Count);
		}
		//*************
		ListVisibleOpenedObjects.Add (ObjLeftArrow);
		ObjLeftArrow.SetActive (true);

		// The left arrow gets SetInActive(false) on the first page and true otherwise; the right
		// arrow gets false on the last page.
		if (NumCurPage == 0)
			ObjLeftArrow.GetComponent <button_chang_img_behav>().SetInActive(false);
		else
			ObjLeftArrow.GetComponent <button_chang_img_behav>().SetInActive(true);
		//*************
		ListVisibleOpenedObjects.Add (ObjRightArrow);
		ObjRightArrow.SetActive(true);

		if (NumCurPage < ListPagesDiary.Count - 1)
			ObjRightArrow.GetComponent <button_chang_img_behav>().SetInActive(true);
		else
			ObjRightArrow.GetComponent <button_chang_img_behav>().SetInActive(false);
		//*************
		ListVisibleOpenedObjects.Add (ObjSlider);
		ObjSlider.SetActive(true);

		ListVisibleOpenedObjects.Add (ObjPointerSlider);
		ObjPointerSlider.SetActive(true);

		ListVisibleOpenedObjects.Add (ObjBgDescSlider);
		ObjBgDescSlider.SetActive(true);

		ListVisibleOpenedObjects.Add (ObjTextDescSlider);
		ObjTextDescSlider.SetActive(true);
		//*************
		FillVisiblePage (1, Vector3.zero);
		//*************
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);

		// Sprite objects fade through an Animator trigger and every other object through
		// string_text_diary_class, so each listed object needs one of these.
		foreach (GameObject obj in ListVisibleOpenedObjects) {
			if (obj.GetComponent <SpriteRenderer>() != null)
				obj.GetComponent <Animator>().SetTrigger ("F_start_alpha_to_one");
			else
				obj.GetComponent <string_text_diary_class>().StartToAlphaOne();
		}
		//*************
		UpdateSliderPointer ();

		ManagerSound.PlaySound("open_diary", 2);
	}
	//*************************
	static void FillVisiblePage(int showOnPage, Vector3 v3_add)
	{
		string StrToWrite = string.Empty;

		if (showOnPage == 1) {
			ObjParentpage1.SetActive(true);

			ObjParentpage1.transform.position = v3_add + ObjParentpage1.GetComponent <parent_diary_page_class>().initial_position;

			ObjBg1.SetActive(true);
			ListPage1Content.Add (ObjBg1);
			ObjBg1.transform.position = ObjBg1.GetComponent <bg_diary_class>().initial_position + v3_add;
			ObjBg1.transform.parent = ObjParentpage1.transform;
			ObjBg1.GetComponent <SpriteRenderer> ().color = Color.white;


			ObjPict1.SetActive(true);
			ListPage1Content.Add (ObjPict1);
			ObjPict1.transform.position = ObjPict1.GetComponent <pict_diary_class>().initial_position + v3_add;
			ObjPict1.transform.parent = ObjParentpage1.transform;
			ObjPict1.GetComponent <SpriteRenderer> ().color = Color.white;


			// The sprite path uses the page id, so id "7" loads Images/DiaryPages/diary_pic_7;
			// when nothing loads, the picture keeps its previous sprite.
			Sprite PicSetToDiary = Resources.Load("Images/DiaryPages/" +  "diary_pic_" + ListPagesDiary[NumCurPage], typeof (Sprite)) as Sprite;

			if (PicSetToDiary != null) {
				ObjPict1.GetComponent <SpriteRenderer>().sprite = PicSetToDiary;

			}
			//*************
			ObjPage1NumberL.SetActive(true);
			// Page numbers come from the list index: index 0 shows 1 and 2, and index 3 shows 7
			// and 8.
			ObjPage1NumberL.GetComponent <TextMesh>().text = (2 * NumCurPage + 1).ToString();
			ListPage1Content.Add (ObjPage1NumberL);
			ObjPage1NumberL.transform.position = ObjPage1NumberL.GetComponent <string_text_diary_class>().initial_position + v3_add;
			ObjPage1NumberL.transform.parent = ObjParentpage1.transform;
			// Alpha is forced to 1 so the number is visible whatever state an earlier fade left it
			// in.
			Color Temp = ObjPage1NumberL.GetComponent <TextMesh> ().color;
			Temp.a = 1.0f;
			ObjPage1NumberL.GetComponent <TextMesh> ().color = Temp;
			//***********
			ObjPage1NumberR.SetActive(true);
			ObjPage1NumberR.GetComponent <TextMesh>().text = (2 * NumCurPage + 2).ToString();
			ListPage1Content.Add (ObjPage1NumberR);
			ObjPage1NumberR.transform.position = ObjPage1NumberR.GetComponent <string_text_diary_class>().initial_position + v3_add;
			ObjPage1NumberR.transform.parent = ObjParentpage1.transform;
			Temp = ObjPage2NumberR.GetComponent <TextMesh> ().color;
			Temp.a = 1.0f;
			ObjPage1NumberR.GetComponent <TextMesh> ().color = Temp;
		} else {
			ObjParentpage2.SetActive(true);
			ObjParentpage2.transform.position = v3_add + ObjParentpage2.GetComponent <parent_diary_page_class>().initial_position;

			ObjBg2.SetActive(true);
			ListPage2Content.Add (ObjBg2);
			ObjBg2.transform.position = ObjBg1.GetComponent <bg_diary_class>().initial_position + v3_add;
			ObjBg2.transform.parent = ObjParentpage2.transform;
			ObjBg2.GetComponent <SpriteRenderer> ().color = Color.white;

			ObjPict2.SetActive(true);
			ListPage2Content.Add (ObjPict2);
			ObjPict2.transform.position = ObjPict2.GetComponent <pict_diary_class>().initial_position + v3_add;
			ObjPict2.transform.parent = ObjParentpage2.transform;
			ObjPict2.GetComponent <SpriteRenderer> ().color = Color.white;

			Sprite PicSetToDiary = Resources.Load("Images/DiaryPages/" +  "diary_pic_" + ListPagesDiary[NumCurPage], typeof (Sprite)) as Sprite;
	
			if (PicSetToDiary != null)
				ObjPict2.GetComponent <SpriteRenderer>().sprite = PicSetToDiary;
			//***********
			ObjPage2NumberL.SetActive(true);
			ObjPage2NumberL.GetComponent <TextMesh>().text = (2*NumCurPage + 1).ToString();
			ListPage2Content.Add (ObjPage2NumberL);
			ObjPage2NumberL.transform.position = ObjPage2NumberL.GetComponent <string_text_diary_class>().initial_position + v3_add;
			ObjPage2NumberL.transform.parent = ObjParentpage2.transform;
			Color Temp = ObjPage2NumberL.GetComponent <TextMesh> ().color;
			Temp.a = 1.0f;
			ObjPage2NumberL.GetComponent <TextMesh> ().color = Temp;
			//***********
			ObjPage2NumberR.SetActive(true);
			ObjPage2NumberR.GetComponent <TextMesh>().text = (2 * NumCurPage + 2).ToString();
			ListPage2Content.Add (ObjPage2NumberR);
			ObjPage2NumberR.transform.position = ObjPage2NumberR.GetComponent <string_text_diary_class>().initial_position + v3_add;
			ObjPage2NumberR.transform.parent = ObjParentpage2.transform;
			Temp = ObjPage2NumberR.GetComponent <TextMesh> ().color;
			Temp.a = 1.0f;
			ObjPage2NumberR.GetComponent <TextMesh> ().color = Temp;
			//***********
		}
		//************
		xml_processing.ReadTagFromXmlFile(En_typeXml.diary, "Page" + ListPagesDiary[NumCurPage]);
		if (xml_processing.GetLastXmlOperState())
		{
			StrToWrite = xml_processing.GetXmlAttrValue ("Text");
		}

		string []arrWordsInPage = StrToWrite.Split (' ');

		int NumRow = 0;
		int NumWord = 0;

		// Greedy word wrap: words are added to the row until its measured width reaches the limit,
		// then the row reverts to the last text that fit and the word that did not fit starts the
		// next row; e.g. if "a b" is 2.9 wide and "a b c" is 3.3, the row shows "a b" and the next
		// begins with "c".
		do {
			
			TextMesh txtMesh;

			if (showOnPage == 1) {
				txtMesh = BufRowTextPage1[NumRow].GetComponent <TextMesh>();
			} else {
				txtMesh = BufRowTextPage2[NumRow].GetComponent <TextMesh>();
			}

			txtMesh.text = "";

			string TempStr = string.Empty;
			string TempStr2 = string.Empty;

			int ind2;
			for (ind2 = NumWord; ind2 < arrWordsInPage.Length; ind2++)
			{
				if (TempStr == string.Empty)
				{
					TempStr = arrWordsInPage[ind2];
				}
				else { 
					TempStr = TempStr + (" " + arrWordsInPage[ind2]);
				}
				// Text is assigned before the bounds are read, since the renderer's bounds reflect
				// the current text.
				txtMesh.text = TempStr;

				Bounds textBounds;

				if (showOnPage == 1) {  
					textBounds = BufRowTextPage1[NumRow].GetComponent<MeshRenderer>().bounds;
				} else {
					textBounds = BufRowTextPage2[NumRow].GetComponent<MeshRenderer>().bounds;
				}

				if (textBounds.size.x < DEF_width_row_wcoord ) {
					TempStr2 = TempStr;
				} else { 
					txtMesh.text = TempStr2;
					
					break;
				}
			}
			if (showOnPage == 1) {
				ListPage1Content.Add (BufRowTextPage1[NumRow]);

				BufRowTextPage1[NumRow].transform.position = BufRowTextPage1[NumRow].GetComponent <string_text_diary_class>().initial_position + v3_add;
				BufRowTextPage1[NumRow].transform.parent = ObjParentpage1.transform;
				Color Temp = BufRowTextPage1[NumRow].GetComponent <TextMesh> ().color;
				Temp.a = 1.0f;
				BufRowTextPage1[NumRow].GetComponent <TextMesh> ().color = Temp;

			} else {

				BufRowTextPage2[NumRow].transform.position = BufRowTextPage2[NumRow].GetComponent <string_text_diary_class>().initial_position + v3_add;
				ListPage2Content.Add (BufRowTextPage2[NumRow]);

				BufRowTextPage2[NumRow].transform.parent = ObjParentpage2.transform;
				Color Temp = BufRowTextPage2[NumRow].GetComponent <TextMesh> ().color;
				Temp.a = 1.0f;
				BufRowTextPage2[NumRow].GetComponent <TextMesh> ().color = Temp;

			}
			//****************
			NumWord = ind2;

			//***********************
			NumRow += 1;
			
		} while (NumRow < DEF_count_rows_on_page && NumWord < arrWordsInPage.Length);
		//***********************


		//***********************
		if (showOnPage == 1) {
			// The page's objects join the visible list so CloseDiary fades them too.
			ListVisibleOpenedObjects.AddRange(ListPage1Content);
		} else {
			ListVisibleOpenedObjects.AddRange (ListPage2Content);
		}
		//************
	}
	//*************************
	public static void AddNewPageToDiary(int numAddPage)
	{
		// Ids already in the list are ignored; a new id is appended, becomes the current page and
		// is added to the saved string, where Trim drops the leading space when the string was
		// empty, so "" becomes "5".
		string StrAddPage = numAddPage.ToString();

		foreach (string StrPage in ListPagesDiary) {
			if (string.Compare(StrAddPage , StrPage) == 0 ) {
				return ;
			}
		}

		ListPagesDiary.Add (StrAddPage);
		NumCurPage = ListPagesDiary.Count - 1;

		ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages += " " + StrAddPage;

		ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages = ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages.Trim();

		ManagerSound.PlaySound("add_new_diary_page", 2);
	}
	//*************************
	public static void SlideDiary(bool direction)
	{
		// true moves forward and false moves back; nothing happens at either end. The active
		// container is outgoing, its content leaves the visible list, and the other container is
		// filled one background width away before both animators are triggered.
		if (direction == true) {

			if (NumCurPage < ListPagesDiary.Count - 1) {
				ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);

				F_diary_sliding = true;
				ObjLeftArrow.GetComponent <button_chang_img_behav>().SetInActive(true);

				if (ObjParentpage1.activeSelf) {

					if (ListPage2Content == null) {
						ListPage2Content = new List<GameObject> ();
					} else {
						ListPage2Content.RemoveRange(0, ListPage2Content.Count);
					}

					foreach (GameObject obj in ListPage1Content) {
						ListVisibleOpenedObjects.Remove(obj);
					}

					NumCurPage++;
					Vector3 v3_ = Vector3.zero;
					// The offset is the background's world width, so with a width of 6 the next
					// spread starts 6 units to the right and slides in.
					v3_.x = ObjBg2.GetComponent <SpriteRenderer> ().bounds.size.x;

					FillVisiblePage (2, v3_);

					ObjParentpage1.GetComponent <Animator> ().enabled = true;
					ObjParentpage2.GetComponent <Animator> ().enabled = true;

					ObjParentpage1.GetComponent <Animator>().SetTrigger("F_slide_to_left");
					ObjParentpage2.GetComponent <Animator>().SetTrigger("F_slide_to_left_from_right");
				} else {
		
					// ListPage1Content is assumed to exist here, which holds once OpenDiary has
					// run.
					ListPage1Content.RemoveRange(0, ListPage1Content.Count);

					foreach (GameObject obj in ListPage2Content) {
						ListVisibleOpenedObjects.Remove(obj);
					}

					NumCurPage++;
					Vector3 v3_ = Vector3.zero;
					v3_.x = ObjBg1.GetComponent <SpriteRenderer> ().bounds.size.x;
					
					FillVisiblePage (1, v3_);

					ObjParentpage1.GetComponent <Animator> ().enabled = true;
					ObjParentpage2.GetComponent <Animator> ().enabled = true;

					ObjParentpage1.GetComponent <Animator>().SetTrigger("F_slide_to_left_from_right");
					ObjParentpage2.GetComponent <Animator>().SetTrigger("F_slide_to_left");
				}
		
				if (NumCurPage == ListPagesDiary.Count - 1)
					ObjRightArrow.GetComponent <button_chang_img_behav>().SetInActive(false);
				
				ManagerSound.PlaySound("slide_next_diary_page", 2);
			}
		} else {
			if (NumCurPage > 0) {
				ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);

				F_diary_sliding = true;
				ObjRightArrow.GetComponent <button_chang_img_behav>().SetInActive(true);

				if (ObjParentpage1.activeSelf) {
					if (ListPage2Content == null) {
						ListPage2Content = new List<GameObject> ();
					} else {
						ListPage2Content.RemoveRange(0, ListPage2Content.Count);
					}

					foreach (GameObject obj in ListPage1Content) {
						ListVisibleOpenedObjects.Remove(obj);
					}

					NumCurPage--;
					Vector3 v3_ = Vector3.zero;
					// Going back, the offset is negative, so the previous spread enters from the
					// left.
					v3_.x -= ObjBg2.GetComponent <SpriteRenderer> ().bounds.size.x;
					
					FillVisiblePage (2, v3_);

					ObjParentpage1.GetComponent <Animator> ().enabled = true;
					ObjParentpage2.GetComponent <Animator> ().enabled = true;

					ObjParentpage1.GetComponent <Animator>().SetTrigger("F_slide_to_right");
					ObjParentpage2.GetComponent <Animator>().SetTrigger("F_slide_to_right_from_left");
				} else {
				
					ListPage1Content.RemoveRange(0, ListPage1Content.Count);
					
					foreach (GameObject obj in ListPage2Content) {
						ListVisibleOpenedObjects.Remove(obj);
					}
					
					NumCurPage--;
					Vector3 v3_ = Vector3.zero;
					v3_.x -= ObjBg1.GetComponent <SpriteRenderer> ().bounds.size.x;
					
					FillVisiblePage (1, v3_);

					ObjParentpage1.GetComponent <Animator> ().enabled = true;
					ObjParentpage2.GetComponent <Animator> ().enabled = true;

					ObjParentpage1.GetComponent <Animator>().SetTrigger("F_slide_to_right_from_left");
					ObjParentpage2.GetComponent <Animator>().SetTrigger("F_slide_to_right");
				}
				
				if (NumCurPage == 0)
					ObjLeftArrow.GetComponent <button_chang_img_behav>().SetInActive(false);

				ManagerSound.PlaySound("slide_next_diary_page", 2);
			}
		}
	}
	//*************************
	public static void JumpDiaryToPage(int jumpPage)
	{
		// The jump redraws into container 1 at zero offset with no animation; jumpPage is an index
		// into ListPagesDiary, not a page id.
		ListPage1Content.RemoveRange(0, ListPage1Content.Count);
		
		if (ListPage2Content != null) {
			foreach (GameObject obj in ListPage2Content) {
				ListVisibleOpenedObjects.Remove(obj);
			}
		}

		foreach (GameObject obj in ListPage1Content) {
			ListVisibleOpenedObjects.Remove(obj);
		}

		NumCurPage = jumpPage;

		for (int ind = 0; ind < DEF_count_rows_on_page; ind++)
			BufRowTextPage1[ind].GetComponent <TextMesh>().text = string.Empty;

		FillVisiblePage (1, Vector3.zero);

		ObjParentpage1.transform.position = ObjParentpage1.GetComponent <parent_diary_page_class>().initial_position;

		ManagerSound.PlaySound("slide_next_diary_page", 2);
	}
	
	//*************************
	public static void CloseDiary()
	{
		// Fades out every object in the visible list; mouse locking is switched from except_diary
		// to full before the fades start.
		F_diary_closing = true;

		if (ListVisibleOpenedObjects.Count != 0) {
			ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.except_diary);
			ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
			
			foreach (GameObject obj in ListVisibleOpenedObjects) {
				if (obj.GetComponent <SpriteRenderer> () != null)
					obj.GetComponent <Animator> ().SetTrigger ("F_start_alpha_to_zero");
				else
					obj.GetComponent <string_text_diary_class> ().StartToAlphaZero ();
			}
			ManagerSound.PlaySound("close_diary", 2);
		}
	}

	//************************
	public static bool IfClickOnOpenDiary(Vector3 mPos)
	{
		// Bounds.Contains is a 3D test, so the point's z is set to the arrows' depth for the arrow
		// tests and to the slider's depth for the page and slider tests.
		Vector3 v3MousePos =  ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(mPos);
		v3MousePos.z = ObjLeftArrow.transform.position.z;
		
		Bounds Bounds1 = ObjBg1.GetComponent <SpriteRenderer> ().bounds;
		Bounds Bounds2 = ObjBg2.GetComponent <SpriteRenderer> ().bounds;

		Bounds LeftArrowBounds = ObjLeftArrow.GetComponent <SpriteRenderer> ().bounds;
		Bounds RightArrowBounds = ObjRightArrow.GetComponent <SpriteRenderer> ().bounds;

		Bounds SliderBounds = ObjSlider.GetComponent <SpriteRenderer> ().bounds;

		// Only the background of the active container counts as part of the diary.
		if (ObjParentpage1.activeSelf) {
			bool F_click_in_leftarrow = LeftArrowBounds.Contains (v3MousePos);
			bool F_click_in_rightarrow = RightArrowBounds.Contains (v3MousePos);
		
			v3MousePos.z = ObjSlider.transform.position.z;
			bool F_click_in_page1 = Bounds1.Contains (v3MousePos);
			bool F_click_in_slider = SliderBounds.Contains (v3MousePos);

			if (F_click_in_page1 || F_click_in_leftarrow || F_click_in_rightarrow || F_click_in_slider) {
				return true;
			} 
		}
		else {
			bool F_click_in_leftarrow = LeftArrowBounds.Contains (v3MousePos);
			bool F_click_in_rightarrow = RightArrowBounds.Contains (v3MousePos);
			
			v3MousePos.z = ObjSlider.transform.position.z;
			bool F_click_in_page2 = Bounds2.Contains (v3MousePos);
			bool F_click_in_slider = SliderBounds.Contains (v3MousePos);
			
			if (F_click_in_page2 || F_click_in_leftarrow || F_click_in_rightarrow || F_click_in_slider) {
				return true;
			} 

		}

		return false;
	}
	//********************
	public static void AnalysMouseOverSlider (bool b_enableText, bool b_mouse_click)
	{
		//*****************
		if (b_enableText == false) {
			spRendBgDescSlider.enabled = false;
			TextMeshDescSlider.text = string.Empty;
			return ;
		}
		//*****************
		if (ListPagesDiary.Count == 0) {
			return ;
		}
		//*****************
		Vector3 v3MousePos =  ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
		Vector3 v3_PosMouseInSlider = ObjSlider.transform.InverseTransformPoint (v3MousePos);

		// Maps the mouse's local x across the slider to a 1-based page number; with WidthSlider 4,
		// 8 pages and local x 0.3, (0.3 + 2) / 4 * 8 = 4.6 rounds up to 5, so the label reads 5
		// and a click selects index 4.
		int curNumberDiary = Mathf.CeilToInt ((v3_PosMouseInSlider.x + WidthSlider / 2.0f) / WidthSlider * ListPagesDiary.Count);
		Vector3 v3BgPos;

		spRendBgDescSlider.enabled = true;


		v3BgPos = InitPositBgDescSlider;
		v3BgPos.x = v3MousePos.x;
		ObjBgDescSlider.transform.position = v3BgPos;

		TextMeshDescSlider.text = curNumberDiary.ToString();

		v3BgPos = InitPositTextDescSlider;
		v3BgPos.x = v3MousePos.x;
		ObjTextDescSlider.transform.position = v3BgPos;
		//*******************
		if (b_mouse_click == true) {
			
			// Clicking on the page already shown changes nothing.
			if (NumCurPage == curNumberDiary - 1)
				return ;
			
			NumCurPage = curNumberDiary - 1;
			
			if (NumCurPage == 0)
				ObjLeftArrow.GetComponent <button_chang_img_behav>().SetInActive(false);
			else
				ObjLeftArrow.GetComponent <button_chang_img_behav>().SetInActive(true);
			
			if (NumCurPage == ListPagesDiary.Count - 1)
				ObjRightArrow.GetComponent <button_chang_img_behav>().SetInActive(false);
			else
				ObjRightArrow.GetComponent <button_chang_img_behav>().SetInActive(true);

			UpdateSliderPointer ();

			// A click swaps spreads at once: the inactive container is filled at zero offset, then
			// the old container is hidden and its row text cleared.
			if (ObjParentpage1.activeSelf) {
				if (ListPage2Content == null) {
					ListPage2Content = new List<GameObject> ();
				} else {
					ListPage2Content.RemoveRange (0, ListPage2Content.Count);
				}

				foreach (GameObject obj in ListPage1Content) {
					ListVisibleOpenedObjects.Remove (obj);
				}
			
				FillVisiblePage (2, Vector3.zero);
				DeactivatePageAfterSlide (1);
			} else {

				if (ListPage1Content == null) {
					ListPage1Content = new List<GameObject> ();
				} else {
					ListPage1Content.RemoveRange (0, ListPage1Content.Count);
				}

				foreach (GameObject obj in ListPage2Content) {
					ListVisibleOpenedObjects.Remove (obj);
				}
			
				FillVisiblePage (1, Vector3.zero);
				DeactivatePageAfterSlide (2);
			}
		}
		//*******************
	}
	//*********************
	public static void UpdateSliderPointer()
	{
		// The pointer sits flush left on the first page and flush right on the last; otherwise,
		// with WidthSlider 4, pointer width 0.4, 8 pages and index 2, x is -2 + 0.2 + (4 / 8 * 2 +
		// 0.5) = -0.3 from its initial x.
		Vector3 v3PosPointer = InitPositPointerSlider;

		if (NumCurPage == 0) {
			v3PosPointer.x = v3PosPointer.x - WidthSlider / 2f + WidthPointerSlider / 2f;
		} else if (NumCurPage == ListPagesDiary.Count - 1) {
			v3PosPointer.x = v3PosPointer.x + WidthSlider / 2f - WidthPointerSlider / 2f;
		} else {
			v3PosPointer.x = v3PosPointer.x - WidthSlider / 2f + WidthPointerSlider / 2f + (WidthSlider / ListPagesDiary.Count * NumCurPage + 0.5f) ;
		}
		
		ObjPointerSlider.transform.position = v3PosPointer;
	}

}
