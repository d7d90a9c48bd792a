/*
 * Slides the minigame background vertically to show or hide the minigame. Awake records the
 * resting position, runs the global minigame setup and adds the object to the shared buffer list
 * that other table pieces join. StartSwimming then restarts a coroutine that moves the object over
 * DEF_Time_Interface_Move seconds. After the move the object snaps to its end position, and on the
 * next frame the parent of every other buffered object is cleared; only the show direction then
 * reports completion to the global handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class MinigameBgClass : MonoBehaviour
{
    public Vector3 InitialCoordV3;

    ManagerGlobaLFunc PMClobalFunc;
    float startMinigameTime = 0.0f;
    bool bInVisible = false;
    bool bDisableParent = false;

    void Awake()
    {
        // The background rests at this recorded position when shown.
        InitialCoordV3 = this.gameObject.transform.position;
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.InitSettingMinigame();
        ManagerGlobaLFunc.ListBufMinigameObjs.Add(this.gameObject);
        DontDestroyOnLoad(this.gameObject);
    }

    public void StartSwimming(bool toVisible)
    {
        bInVisible = toVisible;
        startMinigameTime = Time.time;
        bDisableParent = false;
        // Any running move is stopped first, so a new call can reverse direction without two
        // coroutines fighting over the position.
        StopAllCoroutines();
        StartCoroutine(SwimMinigameProcess());
    }


    IEnumerator SwimMinigameProcess()
    {
        while (true)
        {
            float deltaPropTime;
            Vector3 posV = InitialCoordV3;

            float deltaTime = Time.time - startMinigameTime;
            // The progress runs from 0 at the start to 1 once the move time has passed.
            deltaPropTime = deltaTime / ManagerGlobaLFunc.DEF_Time_Interface_Move;

            if (bInVisible)
            {
                if (deltaPropTime <= 1.0f)
                {
                    // Showing starts a full height below rest and rises; with a height of 10 and
                    // progress 0.25, the object is 7.5 below rest.
                    posV.y -= (1.0f - deltaPropTime) * PMClobalFunc.GetMaximumMinigameHeight();
                    this.gameObject.transform.position = posV;
                    yield return null;
                }
                else if (!bDisableParent)
                {
                    this.gameObject.transform.position = InitialCoordV3;
                    bDisableParent = true;
                    yield return null;
                }
                else
                {
                    foreach (GameObject gObj in ManagerGlobaLFunc.ListBufMinigameObjs)
                    {
                        if (!gObj.Equals(this.gameObject))
                        {
                            gObj.transform.parent = null;
                        }
                    }
                    ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.minigame);

                    break;
                }

            }
            else
            {
                if (deltaPropTime <= 1.0f)
                {
                    // Hiding moves down from rest and ends a full height below it.
                    posV.y -= deltaPropTime * PMClobalFunc.GetMaximumMinigameHeight();
                    this.gameObject.transform.position = posV;
                    yield return null;
                }
                else if (!bDisableParent)
                {
                    posV.y -= PMClobalFunc.GetMaximumMinigameHeight();
                    this.gameObject.transform.position = posV;
                    bDisableParent = true;
                    yield return null;
                }
                else
                {
                    foreach (GameObject gObj in ManagerGlobaLFunc.ListBufMinigameObjs)
                    {
                        if (!gObj.Equals(this.gameObject))
                        {
                            gObj.transform.parent = null;
                        }
                    }
                    break;
                }
            }
        }
    }

}
