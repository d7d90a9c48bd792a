/*
 * Keeps, for each of up to six mini-plans, the scene objects tagged for it, and drives the opening
 * and closing of one plan at a time. InitMiniPlansOnScenes collects and hides the tagged objects
 * and finds the mini-plan camera. OpenMiniplan and CloseMiniPlan start camera animations, object
 * fades and the screen fade, and count the stages they skip. Each later call to
 * AnalysOnOpenMiniplan or AnalysOnCloseMiniplan counts one finished stage, and four stages
 * complete the transition. CurNumMp is shared by every method: it holds the zero-based index of
 * the current plan, or -1 when none is open.
 */
using System.Collections.Generic;
using UnityEngine;


public static class ManagerMiniPlan {
   static ManagerMiniPlan() 
   {
      CurNumMp = -1;
      // Slot i of the outer list holds the objects of plan number i+1, so callers that pass a plan
      // number subtract one first.
      ListBufMpObjs = new System.Collections.Generic.List<List<GameObject>>();
   }
   private static List<List<GameObject>> ListBufMpObjs;
   private static int DEF_MaxMiniplanCount = 6;
   public static Camera CamMiniPlan;
   public static bool bOpening;
   public static bool bClosing;
   /// <summary>
   /// Zero-based index of the current plan, or -1. SetAlphaActiveMp and the close path read it.
   /// </summary>
   private static int CurNumMp;
   public static GameObject mpFrameObj;
   /// <summary>
   /// Counts finished open stages. AnalysOnOpenMiniplan completes the open when the count reaches
   /// 4; the close counter works the same way.
   /// </summary>
   private static int process_opening;
   private static int process_closing;
   /// <summary>
   /// Kept from the open call so that CloseMiniPlan reverses the same animations and fade choice.
   /// </summary>
   private static bool b_move_other_cameras;
   private static bool b_blend_objs_on_open_close;
   //-----------------------------------------------------------------------
   public static void InitMiniPlansOnScenes()
   {
      // Clearing first keeps repeated initialisation from appending a second set of plan slots.
      DeInitMiniPlansOnScenes();
      for( int i=1; i <= DEF_MaxMiniplanCount; i++ )
      {
         string tag = "Tag_mp" + i.ToString();

         var objs = GameObject.FindGameObjectsWithTag( tag );
         // A slot is added even when no object has the tag, so slot indices stay aligned with tag
         // numbers; for example, Tag_mp3 always lands in slot 2.
         ListBufMpObjs.Add( new List<GameObject>( objs ) );
         if( objs.Length != 0 )
         {   
            foreach( var obj2 in objs )
            {
               obj2.SetActive( false );
            }
         }
      }//--for(...
      //   
      var cams = Camera.allCameras;
      // Camera.allCameras lists only enabled cameras, so the mini-plan camera must be enabled when
      // this runs. It is then disabled until a plan opens.
      foreach( var cam2 in cams )
      {
         if( cam2.name == "MiniPlanCamera" )
         {
            CamMiniPlan = cam2;
            CamMiniPlan.enabled = false;
            break;
         }
      }
      CurNumMp = -1;
   }//--InitMiniPlansOnScenes
   //-------------------------------------------------------------------------
   public static void AddObjToListBufMpObjs( int numPlan, GameObject gObj )
   {
      ListBufMpObjs[numPlan].Add( gObj );

   }//---AddObjToListBufMpObjs
   //--------------------------------------------------------------------------
   public static void RemoveObjFromListBufMpObjs( int numPlan, GameObject gObj )
   {
      ListBufMpObjs[numPlan].Remove( gObj );

   }//--RemoveObjFromListBufMpObjs
   //-------------------------------------------------------------------------
   public static void OpenMiniplan( int mpNum, bool b_moving_other_cam, bool b_blend_objs )
   {
      if( ManagerGlobaLFunc.CanOpenInterface( En_maskInterface.miniplan ) == false )
      {
         return;
      }

      ManagerGlobaLFunc.SetMaskOpenedInterface( true, En_maskInterface.miniplan );

      bOpening = true;
      b_move_other_cameras = b_moving_other_cam;
      b_blend_objs_on_open_close = b_blend_objs;

      // A plan that is already current ends the call here, after the flags above are set.
      if( CurNumMp != -1 )
      {
         return;
      }
      
            
      Debug.Log( "in OpenMiniplan" );

      ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );


      process_opening = 0;
      process_closing = 0;
      // Converts the one-based plan number to a slot index; for example, plan 1 becomes slot 0.
      mpNum -= 1;
      CurNumMp = mpNum;

      
      // An index past the last slot leads to the else branch, which undoes the lock, the flags and
      // the interface mask.
      if( mpNum < ListBufMpObjs.Count )
      {
         float maxSquareBg = 0.0f;
         bool b_max_square_was_init = false;
         Vector3 min, max;         

         // Shows every object of the plan and picks the sprite with the largest bounds area as the
         // frame object. For example, a 4×3 sprite (area 12) wins over a 2×2 one (area 4). On
         // equal areas the first sprite found is kept.
         foreach( var obj2 in ListBufMpObjs[ mpNum ] )
         {        
            obj2.SetActive( true );

            var spRen = obj2.GetComponent<SpriteRenderer>();          
            if( spRen != null )
            {     
               min = spRen.bounds.min;
               max = spRen.bounds.max;
               float curSquare = (max.x - min.x) * (max.y - min.y);
               if( b_max_square_was_init == false )
               {
                  maxSquareBg = curSquare;
                  b_max_square_was_init = true;
                  mpFrameObj = obj2;
               }
               else if( (curSquare ) > maxSquareBg )
               {
                  mpFrameObj = obj2;
                  maxSquareBg = curSquare;
               }
   
            }//---if spRen
         }//---foreach( var obj2
         

         if( (ListBufMpObjs[ mpNum ].Count != 0) && (mpFrameObj != null) )
         {
            // Adds a collider to the frame only when it has no 2D collider yet, so repeated opens
            // do not stack colliders.
            if( mpFrameObj.GetComponent<Collider2D>() == null )
            {
               mpFrameObj.AddComponent<BoxCollider2D>();
            }

            var cam_miniplan = CamMiniPlan;     
            // The camera sends OnOpenMiniplan to the frame one frame later, through a coroutine.
            cam_miniplan.gameObject.GetComponent<miniplan_camera>().CallDelayedOnMiniPlanOpened( mpFrameObj );
         }

         CamMiniPlan.enabled = true;
         var cam_animator = CamMiniPlan.gameObject.GetComponent<Animator>() ;
         cam_animator.SetTrigger( "F_start_open_miniplan" );

         if( b_move_other_cameras )
         {
            var cams = Camera.allCameras;
            foreach( var cam2 in cams )
            {
               var animator2  = cam2.gameObject.GetComponent<Animator>();
               if( animator2 != null )
               {
                  if( object.Equals( CamMiniPlan, cam2) == false )
                  {
                     animator2.SetTrigger( "F_start_open_miniplan" );
                  }
               }
            }
         }
         else
         {
            // Other cameras are not animated, so their stage is counted at once.
            process_opening++;
         }
   


         if( b_blend_objs_on_open_close == true )
         {
            cam_animator.gameObject.GetComponent<miniplan_camera>().SetStartOpenMiniplan();
         }
         else
         {
            // Without blending, the fade stage is counted at once and the plan is shown fully
            // opaque right away.
            process_opening++;  
            SetAlphaActiveMp( 1.0f );
         }
         


         //---Setting Fade Color
         ManagerGlobaLFunc.SetFadeRGB( 0.0627f, 0.0f, 0.109f );
         ManagerGlobaLFunc.ObjFadeSp.SetActive( true );
         var posFade = ManagerGlobaLFunc.ObjFadeSp.transform.position;
         // The fade sprite is pushed to z = 500 and put on the Fade layer, and its own camera is
         // enabled before the fade-in trigger fires.
         posFade.z = 500.0f;
         ManagerGlobaLFunc.PFadeCamera.enabled = true;
         ManagerGlobaLFunc.ObjFadeSp.transform.position = posFade;  
         ManagerGlobaLFunc.ObjFadeSp.layer = LayerMask.NameToLayer( "Fade" );
         ManagerGlobaLFunc.ObjFadeSp.GetComponent<Animator>().SetTrigger( "F_start_fade_in_mp" );

      }//---if mpNum
      else
      {
         ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
         bOpening = false;
         CurNumMp = -1;
         ManagerGlobaLFunc.SetMaskOpenedInterface( false, En_maskInterface.miniplan );
      }
   


   }//---OpenMiniplan
   //-----------------------------------------------------------------------
   public static int GetOpenedMiniplanNumber()
   {
      return CurNumMp ;
   }//--GetOpenedMiniplanNumber
   //------------------------------------------------------
   public static GameObject GetObjOnMiniplan( int numMp, string nameObj )
   {
      // Takes a one-based plan number and returns the first object with that exact name, or null.
      numMp -= 1;
      if( numMp < ListBufMpObjs.Count )
      {
         foreach( var obj2 in ListBufMpObjs[numMp] )
         {
            if( obj2.name == nameObj )
            {
               return obj2;
            }
         }//---foreach( var obj2 in ...e

      }//--if( numMp < ...

      return null;

   }//--GetObjOnMiniplan
   //------------------------------------------------------
   public static GameObject RemoveObjFromMiniplan( int numMp, string nameObj )
   {
      numMp -= 1;
      if( numMp < ListBufMpObjs.Count )
      {
         foreach( var obj2 in ListBufMpObjs[ numMp ] )
         {
            if( obj2.name == nameObj )
            {
               // Returning right after Remove keeps the foreach from continuing over a list it has
               // just changed.
               ListBufMpObjs[ numMp ].Remove( obj2 );
               return obj2;
            }//---if( obj2 == nameObj)
         }

      }//--if( numMp < ...

      return null;

   }//---RemoveObjFromMiniplan
   //-------------------------------------------------------------
   public static void AnalysOnOpenMiniplan()
   {
      process_opening++;
      Debug.Log( "in AnalysOnOpenMiniplan " + process_opening.ToString() );
      // The open finishes on the fourth counted stage. The full mouse lock is swapped for a
      // main_scene lock, and the frame object gets OnOpenedMiniplan.
      if( process_opening >= 4 )
      {
         process_opening = 0;
         bOpening = false;
         ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
         ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.main_scene );

         mpFrameObj.SendMessage("OnOpenedMiniplan", SendMessageOptions.DontRequireReceiver );
      }
      
   }//--AnalysOnOpenMiniplan
   //-------------------------------------------------------------
   public static void CloseMiniPlan( bool bFastclose )
   {
      // The main_scene lock from a finished open is swapped back to a full lock while the plan
      // closes.
      ManagerGlobaLFunc.SetMaskOpenedInterface( false, En_maskInterface.miniplan );
      ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
      ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.main_scene );
      
      if( bFastclose == false )
      {
         process_closing = 0;
         bClosing = true;

         // Video planes must be switched to transparent blending before the fade-out, or their
         // alpha changes would not show.
         SetVideoInTransparentModeBeforeCloseMp();
          
         CamMiniPlan.gameObject.GetComponent<Animator>().SetTrigger( "F_start_close_miniplan" );

         if( b_blend_objs_on_open_close == true )
         {
            CamMiniPlan.GetComponent<miniplan_camera>().SetStartCloseMiniplan();
         }
         else
         {
            process_closing++;
         }


         if( b_move_other_cameras )
         {
            var cams = Camera.allCameras;
            foreach( var cam2 in cams )
            {
               var animator2  = cam2.gameObject.GetComponent<Animator>();
               if( animator2 != null )
               {
                  if( object.Equals( CamMiniPlan, cam2) == false )
                  {
                     animator2.SetTrigger( "F_start_close_miniplan" );
                  }
               }
            }
         }
         else
         {
            process_closing++;
         }


         ManagerGlobaLFunc.ObjFadeSp.SetActive(true);
         ManagerGlobaLFunc.ObjFadeSp.GetComponent<Animator>().SetTrigger("F_start_fade_out_mp");

      }//--- if( bFastclose == false )  
      else
      {
         // A fast close starts the counter at 3, so the single AnalysOnCloseMiniplan call below
         // reaches 4 and finishes at once.
         process_closing = 3;
         AnalysOnCloseMiniplan();
      }
   
      Debug.Log( "in CloseMiniPlan" );
   }//--CloseMiniPlan
   //-------------------------------------------------------------
   public static void AnalysOnCloseMiniplan()
   {
      process_closing++;

      Debug.Log( "in AnalysOnCloseMiniplan " + process_closing.ToString() );
      // On the fourth stage the plan's objects are hidden, both cameras are disabled and CurNumMp
      // goes back to -1. CurNumMp must still hold a valid slot here.
      if( process_closing >= 4 )
      {
         process_closing = 0;
         bClosing = false;
         ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
         
         
         mpFrameObj.SendMessage("OnClosedMiniplan", SendMessageOptions.DontRequireReceiver );
         
         foreach( var obj2 in ListBufMpObjs[ CurNumMp ] )
         {
               obj2.SetActive( false );
         }

         CamMiniPlan.enabled = false;
         ManagerGlobaLFunc.PFadeCamera.enabled = false;
         CurNumMp = -1;
      }
   }//--AnalysOnCloseMiniplan
   //-------------------------------------------------
   public static void SetVideoInTransparentModeBeforeCloseMp()
   {
      // Only objects whose name contains VideoPlane_mp__ are changed. _Mode 3 with blend factors 5
      // (SrcAlpha) and 10 (OneMinusSrcAlpha) and no depth writing is the Standard shader's
      // transparent setup, starting at half alpha.
      foreach( var obj2 in ListBufMpObjs[ CurNumMp ] )
      {
         if(      (obj2 != null)
               && (obj2.name.Contains( "VideoPlane_mp__" ) == true)
         )
         {
            obj2.GetComponent<Renderer>().material.SetFloat("_Mode", 3);
            obj2.GetComponent<Renderer>().material.SetColor("_Color", new Color(1.0f,1.0F,1.0f, 0.5f));
            obj2.GetComponent<Renderer>().material.SetInt("_SrcBlend", 5);
            obj2.GetComponent<Renderer>().material.SetInt("_DstBlend", 10);
            obj2.GetComponent<Renderer>().material.SetInt("_ZWrite", 0);
            obj2.GetComponent<Renderer>().material.DisableKeyword("_ALPHATEST_ON");
            obj2.GetComponent<Renderer>().material.EnableKeyword("_ALPHABLEND_ON");
            obj2.GetComponent<Renderer>().material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
            obj2.GetComponent<Renderer>().material.renderQueue = 10000;
         }
      }//--foreach( var obj2 in ...
   

   }//---SetVideoInTransparentModeBeforeCloseMp
   //-------------------------------------------------------------
   public static void  SetAlphaActiveMp( float alpha )
   {
      // Does nothing when no plan is current, so fade frames that arrive after a close are
      // ignored.
      if( CurNumMp == -1 )
      {
         return;
      }

      // Each object gets alpha through one kind of component only, checked in order: a video
      // plane's _Color, then a SpriteRenderer, then a TextMesh, then every active child
      // MeshRenderer.
      foreach( var obj2 in ListBufMpObjs[ CurNumMp ] )
      {
         if( obj2.name.Contains( "VideoPlane_mp__" ) == true)
         {
            obj2.GetComponent<Renderer>().material.SetColor("_Color", new Color(1.0f,1.0F,1.0f, alpha));
            continue;
         }


         var sp2 = obj2.GetComponent<SpriteRenderer>();
         if( sp2 != null )
         {
               var col = sp2.color;
               col.a = alpha;    
               sp2.color = col;

               continue;
         }//--if( sp2 != null)

         var txtMesh2 = obj2.GetComponent<TextMesh>();
         if( txtMesh2 != null )
         {
               var col = txtMesh2.color;
               col.a = alpha;    
               txtMesh2.color = col;

               continue;
         }//--if( sp2 != null)

         var mesh2 = obj2.GetComponentsInChildren<MeshRenderer>( includeInactive : false );
         if( mesh2 != null )
         {
            int meshCount = mesh2.Length;
            for( int m=0; m < meshCount; m++ )
            {
               var col = mesh2[m].material.color;
               col.a = alpha;    
               mesh2[m].material.color = col;
            }
            continue;
         }//-- if( mesh2 != null)

      }//---foreach( var obj2 in ...
   
   }//--SetAlphaActiveMp
   //-------------------------------------------------------
   public static void DeInitMiniPlansOnScenes()
   {
      if( ListBufMpObjs.Count != 0 )
      {
         for( int i=0; i < ListBufMpObjs.Count; i++ )
         {
            // Each inner list is emptied before the outer list, leaving the outer list empty for
            // the next initialisation.
            ListBufMpObjs[ i ].RemoveRange( 0, ListBufMpObjs[ i ].Count );
         }
         ListBufMpObjs.RemoveRange( 0, ListBufMpObjs.Count );
      }      			         
   }//--DeInitMiniPlansOnScenes
   //-------------------------------------------------------------
}//--public static class ManagerMiniPlan 
