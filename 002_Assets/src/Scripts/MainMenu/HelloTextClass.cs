/*
 * Puts the main menu into its starting state: the idle cursor, layout heights taken from the
 * global function manager, and every user control button hidden.
 */
using UnityEngine;

public class HelloTextClass : MonoBehaviour
{
	void Start()
	{
		ManagerCursor.SetCursorType(ManagerCursor.En_typeCursor.idle, ManagerCursor.En_directionCursor.up);

		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.GetMaximumHogTableHeight();
		PMClobalFunc.GetMaximumInventoryHeight();
		PMClobalFunc.GetMaximumCommonInterfHeight(false);
		PMClobalFunc.GetMaximumMinigameHeight();
		PMClobalFunc.ShowUserControls(false, false, false, false);//(bool PAuseButton, bool PSoundButton, bool HoardButton, bool InventoryButton)


		// Inventory objects are rebuilt from the save file only when the previous scene was
		// persist and no new player is being created.
		if ((ManagerGlobaLFunc.scenePrevName == "persist") && (MainMenuGlobClass.F_need_create_new_player == false))
		{
			InventoryGlobFuncClass.GenerateInvObjsFromSaveFile();
		}

	}


	private ManagerGlobaLFunc PMClobalFunc;

}
