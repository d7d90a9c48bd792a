/*
 * Sets up a card of the double game as an image button and forwards its clicks to the double game
 * controller. Start gives the sprites and atlas names to the image button component, then sets the
 * scale component with the same values as the take button.
 */
using UnityEngine;

public class card_doubled_played_class : MonoBehaviour {

    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    [HideInInspector]
    public double_game_set_class Pdouble_game_set_class;

    void Start()
    {

        StructDefineGuiBtn st_Btn;

        button_chang_img_behav menu_btn = this.gameObject.GetComponent<button_chang_img_behav>();

        st_Btn.numAtlas = 0;
        st_Btn.nameNorm = "mm_credits";
        st_Btn.nameHover = "mm_credits_h";
        st_Btn.namePressed = "mm_credits_d";
        st_Btn.nameInActive = "mm_credits_i";

        st_Btn.SpriteNorm = SpriteNorm;
        st_Btn.SpriteHover = SpriteHover;
        st_Btn.SpritePressed = SpritePressed;
        st_Btn.SpriteInActive = SpriteInActive;

        menu_btn.InitMyButton(st_Btn);

        button_scale_behav scale_behav = this.gameObject.GetComponent<button_scale_behav>();
        scale_behav.InitMyButton(0.10f, 1.07f);
    }

    void mOnMouseDown()
    {
        // Passes its own GameObject so the controller can tell which card was picked.
        Pdouble_game_set_class.OnCardClickMouse(this.gameObject);
    }
}
