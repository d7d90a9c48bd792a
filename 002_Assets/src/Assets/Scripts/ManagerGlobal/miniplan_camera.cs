/*
 * Runs on the mini-plan camera and outlives scene loads. When ManagerMiniPlan asks for a blended
 * open or close, Update fades the current plan's alpha frame by frame and reports the finished
 * stage back. OnOpenMiniplan and OnCloseMiniplan set the end trigger on the camera's animator and
 * report one more stage. The camera also sends the frame object its opening message one frame
 * late.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class miniplan_camera : MonoBehaviour
{
    private bool F_opening_miniplan=false;
    private bool F_closing_miniplan=false;
    //-------------------------------------------------
    const int def_count_frame_open = 19;
    const int def_count_frame_close = 11;
    /// <summary>
    /// Frame counter for the running fade. It is static, so it is shared by every instance of this
    /// component.
    /// </summary>
    static private int count_oper;	
    //-------------------------------------------------
    ManagerGlobaLFunc PMClobalFunc;	 
    private Animator cam_animator;		
	   private void Awake( ) 
	   {
  		  Object.DontDestroyOnLoad ( gameObject );	

        var camMp = gameObject.GetComponent<Camera>();
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart( camMp );
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // Registers this camera with the global manager, which exposes it as PMiniplanCamera in
        // the methods below.
        PMClobalFunc.InitSettingMiniplanCamera( gameObject.GetComponent<Camera>());

        cam_animator = gameObject.GetComponent<Animator>();             
    }//--void Awake( 
     //-------------------------------------------------- 
    public void SetStartOpenMiniplan()
    {
      F_opening_miniplan = true;
      count_oper = 0;
      // While the mask is 0 the camera draws nothing. One frame later the coroutine limits it to
      // the MiniPlan layer.
      ManagerGlobaLFunc.PMiniplanCamera.cullingMask = 0;
      StartCoroutine( DelayedCameraCullMask() ); //--dec 2019 - бысто мини карты открывались - добавили небольшую задержку
    }//--void SetStartOpenMiniplan()
    //-----------------------------------
    IEnumerator DelayedCameraCullMask()
    {
      yield return null; //1 кадр задержки
      ManagerGlobaLFunc.PMiniplanCamera.cullingMask = 1 << LayerMask.NameToLayer( "MiniPlan" );
    }//--IEnumerator DelayedCameraCullMask()
    //--------------------------------------------------
    public void SetStartCloseMiniplan()
    {
      F_closing_miniplan = true;
      count_oper = 0;
    }//--void SetStartCloseMiniplan()
    //--------------------------------------------------    
    private void  OnOpenMiniplan()
    {
      
      cam_animator.SetTrigger( "F_end_open_miniplan" );
      ManagerMiniPlan.AnalysOnOpenMiniplan();
      
    }//--void OnOpenMiniplan()    
     //----------------------------------------------------
     private void  OnCloseMiniplan()
     { 
        cam_animator.SetTrigger( "F_end_close_miniplan" );
        ManagerMiniPlan.AnalysOnCloseMiniplan();
        
     }//--void OnCloseMiniplan()    
      //-------------------------------------------
      public void CallDelayedOnMiniPlanOpened( GameObject ObjBgFrame )
      {
          StartCoroutine("ProcessDelayedOnMiniPlanOpened", ObjBgFrame );
      }//--void CallDelayedOnMiniPlanO
      //-----------------------------------------------------
      IEnumerator ProcessDelayedOnMiniPlanOpened( GameObject ObjBgFrame )
      {
        yield return null; //1 кадр задержки

         ObjBgFrame.SendMessage( "OnOpenMiniplan", SendMessageOptions.DontRequireReceiver );
      }//--IEnumerator ProcessDelayedOnMiniPlanOpened

      //--------------------------------------------------
      void  Update( ) 
      {
         if( F_opening_miniplan == true )
         {
            count_oper++;           
            // The open fade rises by 1/19 per frame; for example, frame 5 gives 5/19 ≈ 0.26, and
            // frame 19 gives 1 and reports the stage.
            float alpha2 = (float)count_oper/(float)def_count_frame_open;
            ManagerMiniPlan.SetAlphaActiveMp( alpha2 );

            if( count_oper == def_count_frame_open )
            {
               count_oper = 0;
               F_opening_miniplan = false;
               //--send message
               ManagerMiniPlan.AnalysOnOpenMiniplan();
            }            
         }
         else if( F_closing_miniplan == true )
         {
            count_oper++;         
            // The close fade falls from 10/11 to 0; for example, frame 3 gives (11 − 3)/11 ≈ 0.73.
            // If both flags are set, the opening branch runs first.
            float alpha2 =(float)(def_count_frame_close - count_oper)/(float)def_count_frame_close;
            ManagerMiniPlan.SetAlphaActiveMp( alpha2 );
            if( count_oper == def_count_frame_close )
            {
               count_oper = 0;
               F_closing_miniplan = false;
               //--send message
               ManagerMiniPlan.AnalysOnCloseMiniplan();
            }

         }

      }//---void Update() 
     //---------------------------------------------------
}//---public class miniplan_camera : MonoBehaviour
