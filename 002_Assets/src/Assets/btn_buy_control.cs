/*
 * Clears its own tag and deactivates its object on start; when mOnMouseDown runs, it logs if
 * logging is enabled and plays the click sound.
 */
using UnityEngine;

public class btn_buy_control : MonoBehaviour
{
    public UnityEngine.Sprite SpriteNorm,SpriteHover,SpritePressed,SpriteInActive;
    GameObject TextObj;
    ManagerGlobaLFunc PMClobalFunc;

    void Start() {
        gameObject.tag = "Untagged";
        gameObject.SetActive(false);
    }

    void mOnMouseDown() {
        if (UserDefinedClass.b_USE_LOG) {
            Debug.Log("in mOnMouseDown " + gameObject.name);
        }
        ManagerSound.PlaySound("click_button", (int)En_soundIndexWhatPlay.click_button); 
    }
}
