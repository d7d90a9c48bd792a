using UnityEngine;
using System.Collections;

public class InventoryBgClass : MonoBehaviour
//- Реализация функций для висения в инвентаре			
{
	float startInvTime;
	bool bInVisible;
	Vector3 InitialCoordV3;
	ManagerGlobaLFunc PMClobalFunc;
	bool bDisableParent;

	//----------- Devices behavior
	void Awake()
	{
		//- начальная позиция панели: наверху
		InitialCoordV3 = gameObject.transform.position;

		// - Знаем ли о корневом объекте
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		PMClobalFunc.InitSettingInventory();
	}

	public void StartSwimming(bool toVisible)
	{
		bInVisible = toVisible;
		//- запомнили стартовый момент времени плавания
		startInvTime = Time.time;
		bDisableParent = false;
		// Cancels any swim still running, so a reversal mid-swim never leaves two coroutines
		// writing the position.
		StopAllCoroutines();
		StartCoroutine(SwimInventoryProcess());
	}

	//---------- плавание объекта инвентаря на свое место изнутри игрового мира на свое собственное
	IEnumerator SwimInventoryProcess()
	{
		while(true)
		{
			Vector3 posV = InitialCoordV3;
			float deltaTime = Time.time - startInvTime;
			float deltaPropTime = deltaTime/ManagerGlobaLFunc.DEF_Time_Interface_Move;
			if(bInVisible == true)
			{
				if(deltaPropTime <= 1f)
				{
					// Showing: the offset shrinks from the full height to zero. For example, at
					// deltaPropTime 0.25 the panel sits 0.75 of the height below its start.
					posV.y -= (1f - deltaPropTime)*PMClobalFunc.GetMaximumInventoryHeight() ; 
					gameObject.transform.position = posV;
					yield return null;
				}
				else
				{
					// The extra frame after the final snap delays the unparenting and the end
					// handler by one frame.
					if(bDisableParent == false)
					{	
						gameObject.transform.position = InitialCoordV3;
						bDisableParent = true;
						yield return null;
					}
					else
					{
						//- переводим все на единый уровень parent, без родительской зависимости
           				foreach (GameObject bufObj in ManagerGlobaLFunc.ListBufInventoryObjs)
               				if(!Equals(bufObj, gameObject)) bufObj.transform.parent = null;
               			ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.inventory);
           				break;
           			}
				}
			}
			else
			{
				if(deltaPropTime <= 1f)
				{
					// Hiding: the offset grows from zero to the full height. Only the showing
					// branch reports the end to IntefaceEndSwimmingHandler.
					posV.y -= deltaPropTime*PMClobalFunc.GetMaximumInventoryHeight() ; 
					gameObject.transform.position = posV;
					yield return null;
				}
				else
				{
       				if(bDisableParent == false)
					{	
						posV.y -= PMClobalFunc.GetMaximumInventoryHeight() ; 
						gameObject.transform.position = posV;
						bDisableParent = true;
						yield return null;
					}
					else
					{
						//- переводим все на единый уровень parent, без родительской зависимости
           				foreach (GameObject bufObj in ManagerGlobaLFunc.ListBufInventoryObjs)
               				if(!Equals(bufObj, gameObject)) bufObj.transform.parent = null;
           				break;
           			}
				}
			}
		}
	}
}
