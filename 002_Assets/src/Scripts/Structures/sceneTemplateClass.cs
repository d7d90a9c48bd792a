/*
 * Abstract base for scene scripts. It declares one required method, HelpHintPressing, and a set of
 * virtual callbacks with no-op or fixed default results that subclasses override as needed. The
 * one non-empty default is OnMouseDown, which debounces clicks and returns any attached item to
 * its starting position.
 */
using System.Xml.Serialization;
using UnityEngine;

public abstract class sceneTemplateClass : MonoBehaviour 
{
    #region Переменные помощники
    /// <summary>
    /// Time of the last accepted mouse press. It starts at 0, so presses are accepted once game
    /// time passes 0.07 s.
    /// </summary>
    protected float TimeMbtnDownFireOnce = new float();
    #endregion

    abstract public bool HelpHintPressing();

    #region Callback
    virtual public void onPressingBtnSkipHog() {}
    virtual public En_mg_skip_fill onPressSkipMinigame(bool atStart) { return En_mg_skip_fill.not_fill; }
    virtual public void IntefaceEndSwimming(En_typeInterface typeInterf){}
    virtual public void DialogPhrazeChanged(string old_phraze) {}
    virtual public int GetNextSpecialBgMusic(En_type_ending_bg prevStopping) { return -1; }
    virtual public void OnMouseDown(){    
    // A press counts only if more than 0.07 s has passed since the last accepted one. For example,
    // after a press at 1.00 s, a press at 1.05 s is ignored and one at 1.08 s is accepted. Ignored
    // presses do not move the timestamp.
    if ((this.TimeMbtnDownFireOnce + 0.07) < Time.time)
    {
      // hotControl 0 means no IMGUI control currently holds the mouse. The attached item is reset
      // only then, while the timestamp is still updated either way.
      if (GUIUtility.hotControl == 0)
      {
        IMouseAttaching attachedInterface = ManagerGlobaLFunc.GetScriptAttachedInterface();
        if (attachedInterface != null)
        {
          attachedInterface.ComeBackToInitPosition();
        }
      }
      this.TimeMbtnDownFireOnce = Time.time;
    }
    }
    /// <summary>
    /// By default, the scene to go to is the current scene's name.
    /// </summary>
    virtual public string GetSceneAfterDouble(){
        return ManagerGlobaLFunc.sceneCurName;
    }  
    virtual public void OnEndShowTitleEndMinigame(string textTitle){}
    virtual public void OnEndAskDoubleOrDoubleGame() {}
    virtual public void OnEndOpeningAndFadeOutScene() { }
    virtual public void OnEndShowEndOfMg(string param) {}
    virtual public void OnArriveToInventory(string name_inv){}
    virtual public void OnHelpMinigameClosed() {}
    virtual public void OnOpenMenuOptionsOnScene() {}
    virtual public void OnClosedMenuOptionsOnScene() { }
    virtual public void OnStartOpenHogGate(int num) {}
    virtual public bool OnMouseClickHogItem(GameObject hogObj) { return true; }
    virtual public void OnTutorialClosed(string btn_name) { }
    virtual public void OnDiaryClosed() { }
    virtual public void OnSaveGame() { }
    #endregion
}
