/*
 * Sets up the mini-plan close button and hides it until it is needed. Start passes its four
 * sprites, atlas 4 with its sprite names, and scale values to the button behaviours, then
 * deactivates the object. mOnMouseDown starts an animated close, not a fast one.
 */
using UnityEngine;

public class mp_close_class : MonoBehaviour 
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    // Use this for initialization
    void Start () {

       StructDefineGuiBtn structGuiBtn;
       var script_gui_behav = gameObject.GetComponent<button_chang_img_behav>();

       structGuiBtn.SpriteNorm = SpriteNorm;
       structGuiBtn.SpriteHover = SpriteHover;
       structGuiBtn.SpritePressed = SpritePressed;
       structGuiBtn.SpriteInActive = SpriteInActive;

       structGuiBtn.numAtlas = 4;
       structGuiBtn.nameNorm ="mp_close";
       structGuiBtn.nameHover ="mp_close_h";
       structGuiBtn.namePressed ="mp_close_d";
       structGuiBtn.nameInActive ="mp_close_i"; 


       script_gui_behav.InitMyButton( structGuiBtn );

       var script_scale_behav = gameObject.GetComponent<button_scale_behav>();
       script_scale_behav.InitMyButton( 0.1f, 1.07f );

       // The button starts hidden, so it has to be activated elsewhere before a click can reach
       // it.
       gameObject.SetActive( false );

	}//---void Start () 
   //------------------------------------
   private void mOnMouseDown()
   {
      Debug.Log("in mOnMouseDown " + gameObject.name );  
      ManagerMiniPlan.CloseMiniPlan( false );
   }//---void mOnMouseDown()



}//--public class mp_close_class : MonoBehaviour 
