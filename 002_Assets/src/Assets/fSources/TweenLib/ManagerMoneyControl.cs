/*
 * Static hub for the money displays. Scene objects register themselves through the SetReference
 * methods, and the Set, Change and Get methods edit the sums kept in
 * ManagerGlobaLFunc.PStrCurThrowScenes and write them into TextMesh fields. FlowMoney sets up a
 * transfer between a source field and a target field: it picks the objects and their starting
 * values, computes a per-tick step, starts scale effects on both, and then calls
 * interface_camera.StartFlowMoney. All flow state lives in shared static fields, so only one flow
 * is tracked at a time, and b_flow_active stays true until OnEndFlowMoney commits the sums, zeroes
 * the source, stops scaling and raises EventEndFlowMoney.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class ManagerMoneyControl
{	
	/// <summary>
	/// These are the registered display objects. SetAskDoubleValue, SetWinDoubleValue,
	/// SetLevelWinValue, UpdateTotalValue and FlowMoney read them directly, so each must be
	/// registered before use. The Refresh and Show methods skip an object that is null.
	/// </summary>
	private static GameObject PMoneyFieldAskDoubleObj;
	private static GameObject PMoneyFieldInDoubleObj;
	public  static GameObject PMoneyFieldTotalObj;
    private static GameObject PMoneyTextTotalObj;
	private static GameObject PMoneyBgTotalObj;
	public  static GameObject PLevelFieldWinObj;
    private static GameObject PLevelWinTitleObj;
    private static GameObject PLevelWinBgObj;
    private static GameObject PGamingFieldWinObj;
	
	/// <summary>
	/// Defaults for the short FlowMoney overload are 15 ticks with 0.05 per tick.
	/// </summary>
	private static readonly int Def_CountTickFlowMoney = 15;
	public  static readonly float Def_TimeOneTickFlowMoney = 0.05f;
	
	/// <summary>
	/// Source and target kinds of the current flow. A side set up from an explicit object is
	/// recorded as null_source.
	/// </summary>
	private static En_SourceMoneyFlow typeMoneyFrom;
	private static En_SourceMoneyFlow typeMoneyTo;
	/// <summary>
	/// Remainder of the source value divided by the tick count; it is used only to round the step.
	/// </summary>
	private static int RestFlowMoney;
	/// <summary>
	/// Values shown in the target and source fields when the flow starts; UpdateCurrentMoneyFlow
	/// can later add to the source value.
	/// </summary>
	public  static int ValueMoneyVisibleTo;
	public  static int ValueMoneyVisibleFrom;
	/// <summary>
	/// Amount moved per tick, rounded to the nearest integer and never below 1.
	/// </summary>
	public  static int StepTickFlowMoney;
	public  static TextMesh CurrentSourceFromTextMesh;
	public  static TextMesh CurrentSourceToTextMesh;
	public  static GameObject CurrentSourceFromObj;
	public  static GameObject CurrentSourceToObj;
	public  static float curTimeOneTickFlowMoney;
	public  static int   curCountTickFlowMoney;
	
	/// <summary>
	/// Running sum built by AddGamePlayWin. For a gaming_win to level_win flow, OnEndFlowMoney
	/// raises the end event only when this is zero.
	/// </summary>
	private static int intermediate_gaming_win;
	
	/// <summary>
	/// Invoked at the end of OnEndFlowMoney with the flow's source kind.
	/// </summary>
	public  static EventEnumArgument EventEndFlowMoney = new EventEnumArgument();
	/// <summary>
	/// Set by FlowMoney and cleared by OnEndFlowMoney. While b_flow_ending is true,
	/// UpdateCurrentMoneyFlow ignores added sums.
	/// </summary>
	private static bool b_flow_active;
    public  static bool b_flow_ending = false;
	
	private static ManagerGlobaLFunc PMClobalFunc;
	
	public static void SetReferenceMoneyFieldAskDoubleObj(GameObject gObj)
	{PMoneyFieldAskDoubleObj = gObj;}
	public static void SetReferenceMoneyFieldInDoubleObj(GameObject gObj)
	{PMoneyFieldInDoubleObj = gObj;}
	public static void SetReferenceMoneyFieldTotalObj(GameObject gObj)
	{
		// Registering the total field also caches the ManagerGlobaLFunc instance in PMClobalFunc.
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMoneyFieldTotalObj = gObj;
	}
	public static void SetReferenceMoneyTextTotalObj(GameObject gObj)
	{PMoneyTextTotalObj = gObj;}
	public static void SetReferenceMoneyBgTotalObj(GameObject gObj)
	{PMoneyBgTotalObj = gObj;}
	public static void SetReferenceLevelFieldWinObj(GameObject gObj)
	{PLevelFieldWinObj = gObj;}
    public static void SetReferenceLevelWinTitleObj(GameObject gObj)
    {PLevelWinTitleObj = gObj;}
    public static void SetReferenceLevelWinBgObj(GameObject gObj)
    {PLevelWinBgObj = gObj;}
    public static void SetReferenceGamingFieldWinObj(GameObject gObj)
	{PGamingFieldWinObj = gObj;}
	
	
	public static void FlowMoney(En_SourceMoneyFlow fromType, En_SourceMoneyFlow toType, GameObject FromObj = null, GameObject ToObj = null)
	{FlowMoney(fromType, toType, FromObj, ToObj, Def_TimeOneTickFlowMoney, Def_CountTickFlowMoney);}

    /// <summary>
    /// Returns whether a flow is active and passes b_flow_ending back through the out parameter.
    /// </summary>
    public static bool IsFlowMoneyInProgress(out bool b_ending_state)
    {
        b_ending_state = b_flow_ending;
        return b_flow_active;
    }
    /// <summary>
    /// Both kinds come back as null_source when no flow is active.
    /// </summary>
    public static void GetFlowMoneyInfo(out En_SourceMoneyFlow typeFrom, out En_SourceMoneyFlow typeTo)
    {
        if (b_flow_active == true)
        {
            typeFrom = typeMoneyFrom;
            typeTo = typeMoneyTo;
        }
        else
        {
            typeFrom = En_SourceMoneyFlow.null_source;
            typeTo = En_SourceMoneyFlow.null_source;
        }
        
    }
    /// <summary>
    /// Adds to the source while a flow is active and not ending, shows the new value, and
    /// recomputes the step from the whole new source value with FlowMoney's rounding. Example: 100
    /// plus 37 over 15 ticks gives 137 / 15 = 9 remainder 2; since 2 is below 7, the step stays 9.
    /// </summary>
    public static void UpdateCurrentMoneyFlow(int addSum)
    {
        if (b_flow_active == true && b_flow_ending == false)
        {
            ValueMoneyVisibleFrom = ValueMoneyVisibleFrom + addSum;
            CurrentSourceFromTextMesh.text = ValueMoneyVisibleFrom.ToString();

            StepTickFlowMoney = ValueMoneyVisibleFrom / curCountTickFlowMoney;
            RestFlowMoney = ValueMoneyVisibleFrom % curCountTickFlowMoney;

            // The step is rounded up when the remainder is at least half the tick count, using
            // integer division (half of 15 is 7).
            if (RestFlowMoney >= curCountTickFlowMoney / 2)
            {
                StepTickFlowMoney++;
            }
            // A source below half the tick count gives 0; for example, 3 over 15 ticks is 0
            // remainder 3. Forcing the step to 1 keeps it positive.
            if (StepTickFlowMoney == 0)
            {
                StepTickFlowMoney = 1;
            }
        }
    }
	
	/// <summary>
	/// The source comes from FromObj when one is given, with its value parsed from the object's
	/// text. Otherwise it comes from the registered field for fromType, with its value taken from
	/// PStrCurThrowScenes; note that ask_double starts from levelWin. The target is chosen the same
	/// way, from ToObj or from toType (total or level_win).
	/// </summary>
	public static void FlowMoney(En_SourceMoneyFlow fromType, En_SourceMoneyFlow toType, GameObject FromObj, GameObject ToObj, float timeOneTick, int countTicks)
	{
        curTimeOneTickFlowMoney = timeOneTick;
        curCountTickFlowMoney = countTicks;

        if(FromObj != null)
		{
            CurrentSourceFromObj = FromObj;
            CurrentSourceFromTextMesh = FromObj.GetComponent<TextMesh>();
            // int.Parse throws if the field text is not a plain integer.
            ValueMoneyVisibleFrom = int.Parse(CurrentSourceFromTextMesh.text);
            typeMoneyFrom = En_SourceMoneyFlow.null_source;
		}
		else if(fromType == En_SourceMoneyFlow.ask_double)
		{	typeMoneyFrom = fromType;
			ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
			CurrentSourceFromObj = PMoneyFieldAskDoubleObj;
			CurrentSourceFromTextMesh = PMoneyFieldAskDoubleObj.GetComponent<TextMesh>();
		}
		else if(fromType == En_SourceMoneyFlow.in_double)
		{	typeMoneyFrom = fromType;
			ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin;
			CurrentSourceFromObj = PMoneyFieldInDoubleObj;
			CurrentSourceFromTextMesh = PMoneyFieldInDoubleObj.GetComponent<TextMesh>();
		}
		else if(fromType == En_SourceMoneyFlow.level_win)
		{	typeMoneyFrom = fromType;
			ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
			CurrentSourceFromObj = PLevelFieldWinObj;
			CurrentSourceFromTextMesh = PLevelFieldWinObj.GetComponent<TextMesh>();
		}
		else if(fromType == En_SourceMoneyFlow.gaming_win)
		{	typeMoneyFrom = fromType;
			ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin;
			CurrentSourceFromObj = PGamingFieldWinObj;
			CurrentSourceFromTextMesh = PGamingFieldWinObj.GetComponent<TextMesh>();
		}
				
		// A zero source stops setup here: no target is chosen, nothing is locked or scaled, and
		// b_flow_active is left unchanged.
		if(ValueMoneyVisibleFrom == 0)
		{return;}
				
		if(ToObj != null)
		{
			CurrentSourceToObj = ToObj;
			CurrentSourceToTextMesh = ToObj.GetComponent<TextMesh>();
			ValueMoneyVisibleTo = int.Parse(CurrentSourceToTextMesh.text);
			typeMoneyTo = En_SourceMoneyFlow.null_source;
        }
		else if(toType == En_SourceMoneyFlow.total)
		{	CurrentSourceToObj = PMoneyFieldTotalObj;
			CurrentSourceToTextMesh = PMoneyFieldTotalObj.GetComponent<TextMesh>();
			typeMoneyTo = toType;
            ValueMoneyVisibleTo = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney;
		}
		else if(toType == En_SourceMoneyFlow.level_win)
		{
			CurrentSourceToObj = PLevelFieldWinObj;
			CurrentSourceToTextMesh = PLevelFieldWinObj.GetComponent<TextMesh>();
			typeMoneyTo = toType;
            ValueMoneyVisibleTo = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin;
		}

        if (ValueMoneyVisibleFrom != 0)
		{	
			
			// Mouse input is fully locked for every source except gaming_win. OnEndFlowMoney has
			// the matching unlocks.
			if(fromType != En_SourceMoneyFlow.gaming_win)
			{
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            }

			// Example: 100 over 15 ticks is 6 remainder 10; since 10 is at least 7, the step
			// becomes 7.
			StepTickFlowMoney = ValueMoneyVisibleFrom / curCountTickFlowMoney;
			RestFlowMoney = ValueMoneyVisibleFrom % curCountTickFlowMoney;
			
			if(RestFlowMoney >= (curCountTickFlowMoney/2))
			{StepTickFlowMoney++;}
			if(StepTickFlowMoney == 0)
			{StepTickFlowMoney = 1;}
			
			// Both the source and target objects must carry an IScaleFieldValue. Their scaling
			// starts before the flow is flagged active and the camera is told to start.
			IScaleFieldValue    scal_val;			
			scal_val = CurrentSourceFromObj.GetComponent<IScaleFieldValue>();
			scal_val.StartScale(true);
			
			scal_val = CurrentSourceToObj.GetComponent<IScaleFieldValue>();
			scal_val.StartScale(true);

			b_flow_active = true;
			ManagerGlobaLFunc.PInterfaceCamera.gameObject.GetComponent<interface_camera>().StartFlowMoney();
		}
	}
	
	/// <summary>
	/// Commits the finished flow according to its source kind. The event fires for ask_double,
	/// in_double, level_win and null_source sources, and for gaming_win to level_win only when the
	/// intermediate gaming win is zero. Other pairs, such as gaming_win to total, end with no
	/// event.
	/// </summary>
	public static void OnEndFlowMoney()
	{
		bool bCallEvent = false;
		
		if(typeMoneyFrom == En_SourceMoneyFlow.ask_double)
		{
			// The credited amount is levelWin, which is the value FlowMoney showed for an
			// ask_double source. The ask-double field and level win are then cleared whatever the
			// target was.
			if(typeMoneyTo == En_SourceMoneyFlow.total)
			{ChangeTotalValue(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin);}
			
			SetAskDoubleValue(0);
			SetLevelWinValue(0);
			RefreshVisibleLevelWinValue();
			bCallEvent = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        }
		else if(typeMoneyFrom == En_SourceMoneyFlow.in_double)
		{
			// Level win is cleared only when the double win went to the total.
			if(typeMoneyTo == En_SourceMoneyFlow.total)
			{ChangeTotalValue(ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin);
			SetLevelWinValue(0);}
			
			SetWinDoubleValue(0);
			bCallEvent = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        }
		else if(typeMoneyFrom == En_SourceMoneyFlow.level_win)
		{	
			if(typeMoneyTo == En_SourceMoneyFlow.total)
			{ChangeTotalValue(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin);}
			
			SetLevelWinValue(0);
			bCallEvent = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        }
        else if (typeMoneyFrom == En_SourceMoneyFlow.gaming_win && typeMoneyTo == En_SourceMoneyFlow.level_win)
        {
            ChangeLevelWinValue(ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin);
            RefreshVisibleLevelWinValue();
            SetGamingWinValue(0);
            RefreshVisibleGamingWinValue();
            if (GetIntermediateGamingWinValue() == 0)
            {
                bCallEvent = true;
            }
        }
        else if (typeMoneyFrom == En_SourceMoneyFlow.null_source)
        {
            bCallEvent = true;

            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        }
		
		IScaleFieldValue    scal_val;			
		scal_val = CurrentSourceFromObj.GetComponent<IScaleFieldValue>();
		// The ask-double field stops scaling with both flags true; every other source, and the
		// target, stop with both flags false.
		if(!object.Equals (CurrentSourceFromObj, PMoneyFieldAskDoubleObj))
		{
			scal_val.StopScale( false, false);
		}
		else
		{
			scal_val.StopScale( true, true);
		}
		
		scal_val = CurrentSourceToObj.GetComponent<IScaleFieldValue>();
		scal_val.StopScale( false, false);
		
		// The flag is cleared before the event is raised. If it were cleared afterwards, a flow
		// started by a handler would end up marked inactive.
		b_flow_active = false;
		
		if(bCallEvent == true)
		{
			EventEndFlowMoney.Invoke(typeMoneyFrom);
        }
	}
	
	/// <summary>
	/// These accessors change only the stored total. UpdateTotalValue or RefreshVisibleTotalValue
	/// must be called to show the new value.
	/// </summary>
	public static void SetTotalValue(int newValue)
	{ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney = newValue;}
	
	public static int GetTotalValue()
	{return ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney;}
	
	public static void ChangeTotalValue(int deltaValue)
    {ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney += deltaValue;}
	
	/// <summary>
	/// Does the same as RefreshVisibleTotalValue, but without checking whether the field is
	/// registered.
	/// </summary>
	public static void UpdateTotalValue()
	{
		
		TextMesh TxtMesh;
		TxtMesh = PMoneyFieldTotalObj.GetComponent<TextMesh>();
		TxtMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney.ToString();
	}
	
	/// <summary>
	/// Each child is toggled before the parent, so the children come back active along with it. If
	/// no background is registered, the method does nothing.
	/// </summary>
	public static void ShowTotalWindow(bool b)
	{
		if(PMoneyBgTotalObj != null)
		{
			int	iCount;
			if(b == true)
			{
				for(iCount = 0; iCount < PMoneyBgTotalObj.transform.childCount; iCount ++)
				{
					PMoneyBgTotalObj.transform.GetChild(iCount).gameObject.SetActive(true);
				}
				PMoneyBgTotalObj.SetActive(true);
			}
			else
			{
				for(iCount = 0; iCount < PMoneyBgTotalObj.transform.childCount; iCount ++)
				{
					PMoneyBgTotalObj.transform.GetChild(iCount).gameObject.SetActive(false);
				}
				PMoneyBgTotalObj.SetActive(false);
			}
		}
	}

    public static void RefreshVisibleTotalValue()
    {
        if(PMoneyFieldTotalObj != null)
        {
            TextMesh TxtMesh;
            TxtMesh = PMoneyFieldTotalObj.GetComponent<TextMesh>();
            TxtMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney.ToString(); 
        }
    }
	
	/// <summary>
	/// Writes only the text. Unlike the other setters, it stores nothing in PStrCurThrowScenes.
	/// </summary>
	public static void SetAskDoubleValue(int newValue)
	{
		TextMesh TxtMesh;
		TxtMesh = PMoneyFieldAskDoubleObj.GetComponent<TextMesh>();
		TxtMesh.text = newValue.ToString();
	}
	
	public static void SetWinDoubleValue(int newValue)
	{
		TextMesh TxtMesh;
		ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin = newValue;
		TxtMesh = PMoneyFieldInDoubleObj.GetComponent<TextMesh>();
		TxtMesh.text = newValue.ToString();
	}
	
	/// <summary>
	/// Stores the value and displays it in one call, whereas ChangeLevelWinValue changes only the
	/// stored value.
	/// </summary>
	public static void SetLevelWinValue(int newValue)
	{
		TextMesh TxtMesh;
		ManagerGlobaLFunc.PStrCurThrowScenes.levelWin = newValue;
		TxtMesh = PLevelFieldWinObj.GetComponent<TextMesh>();
		TxtMesh.text = newValue.ToString();
	}
	public static void ChangeLevelWinValue(int chValue)
    { ManagerGlobaLFunc.PStrCurThrowScenes.levelWin += chValue; }
	
	public static void ShowLevelWinWindow(bool b)
	{
		if(PLevelWinBgObj != null)
		{
			int	iCount;
			if(b == true)
			{
				for(iCount = 0; iCount < PLevelWinBgObj.transform.childCount; iCount ++)
				{
					PLevelWinBgObj.transform.GetChild(iCount).gameObject.SetActive(true);
				}
				PLevelWinBgObj.SetActive(true);
			}
			else
			{
				for(iCount = 0; iCount < PLevelWinBgObj.transform.childCount; iCount ++)
				{
					PLevelWinBgObj.transform.GetChild(iCount).gameObject.SetActive(false);
				}
				PLevelWinBgObj.SetActive(false);
			}
		}
	}
	
	public static void RefreshVisibleLevelWinValue()
	{
		if(PLevelFieldWinObj != null)
		{
			TextMesh TxtMesh;
			TxtMesh = PLevelFieldWinObj.GetComponent<TextMesh>();
			TxtMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.levelWin.ToString();
		}
	}
	
	/// <summary>
	/// Adds to the stored gaming win instead of replacing it; SetGamingWinValue replaces it.
	/// </summary>
	public static void ChangeGamingWinValue(int newValue)
    { ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin += newValue; }

    public static void SetGamingWinValue(int newValue)
	{ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin = newValue;}

    public static int GetGamingWinValue()
    { return ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin; }

    public static void RefreshVisibleGamingWinValue()
	{
		if(PGamingFieldWinObj != null)
		{
			TextMesh TxtMesh;
			TxtMesh = PGamingFieldWinObj.GetComponent<TextMesh>();
			TxtMesh.text = ManagerGlobaLFunc.PStrCurThrowScenes.gamingWin.ToString();
		}
	}
	
	/// <summary>
	/// Adds to intermediate_gaming_win, which OnEndFlowMoney checks before raising the end event
	/// for gaming_win flows.
	/// </summary>
	public static void AddGamePlayWin(int add_win)
	{intermediate_gaming_win += add_win;}
	
	public static void SetIntermediateGamingWinValue(int newValue)
	{ intermediate_gaming_win = newValue; }
	
	public static int GetIntermediateGamingWinValue()
	{ return intermediate_gaming_win; }
	
	
	/// <summary>
	/// A non-zero double win is copied into level win and then flowed from level win into the
	/// total. doubleWin itself is left unchanged here.
	/// </summary>
	public static void EnrollDoubleMoneyToTotalAtStart()
	{
		if(ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin != 0)
		{
			SetLevelWinValue( ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin);
			FlowMoney( En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
		}
	}
}
