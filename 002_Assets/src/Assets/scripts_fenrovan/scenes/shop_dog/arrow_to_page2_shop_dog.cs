/*
 * The forward arrow of the pet shop is a sprite button set up like the page-1 arrow. When no buy
 * confirmation is open, it shows page 2 and returns the bandit to idle.
 */
using UnityEngine;

public class arrow_to_page2_shop_dog_class : MonoBehaviour
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    private move_pages_dog_shop_class Pmove_pages_dog_shop_class;

    void Start()
    {

        // The page-1 arrow goes through the root, but this one takes the mover from its direct
        // parent, so the arrow must sit under the page object.
        Pmove_pages_dog_shop_class = transform.parent.GetComponent<move_pages_dog_shop_class>();
        StructDefineGuiBtn btnDefGui;

        button_chang_img_behav btnChangImg = gameObject.GetComponent<button_chang_img_behav>();
        btnDefGui.SpriteNorm = SpriteNorm;
        btnDefGui.SpriteHover = SpriteHover;
        btnDefGui.SpritePressed = SpritePressed;
        btnDefGui.SpriteInActive = SpriteInActive;
        btnDefGui.numAtlas = 27;
        btnDefGui.nameNorm = "x";
        btnDefGui.nameHover = "x_h";
        btnDefGui.namePressed = "x_d";
        btnDefGui.nameInActive = "x_i";
        btnChangImg.InitMyButton(btnDefGui);

        button_scale_behav btnScale = gameObject.GetComponent<button_scale_behav>();
        btnScale.InitMyButton(0.1f, 1.04f);
    }

    void mOnMouseDown()
    {
        if (!Pmove_pages_dog_shop_class.Pshop_dog_control_class.Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
        {
            Pmove_pages_dog_shop_class.ShowDogShopPage2(13f);
            // Clears any welcome or money pose the bandit was showing.
            Pmove_pages_dog_shop_class.Pbandit_control_shop_class.SetIdle();
        }
    }
}
