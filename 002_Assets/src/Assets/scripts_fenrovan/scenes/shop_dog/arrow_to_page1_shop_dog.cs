/*
 * Sets up the back arrow of the pet shop as a four-state sprite button with a hover scale; on
 * mOnMouseDown it moves the page mover to page 1.
 */
using UnityEngine;

public class arrow_to_page1_shop_dog_class : MonoBehaviour {

    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    private move_pages_dog_shop_class Pmove_dog_shop_screens_class;
    private shop_dog_control_class Pshop_dog_control_class;

    void Start () {
        
        // Requires shop_dog_control_class on the hierarchy root, whose ObjBgPage1 holds the page
        // mover used on click.
        Pshop_dog_control_class = transform.root.GetComponent<shop_dog_control_class>();

        Pmove_dog_shop_screens_class = Pshop_dog_control_class.ObjBgPage1.GetComponent<move_pages_dog_shop_class>();
        StructDefineGuiBtn btnDefGui;

        button_chang_img_behav btnChangImg = gameObject.GetComponent<button_chang_img_behav>();
        btnDefGui.SpriteNorm = SpriteNorm;
        btnDefGui.SpriteHover = SpriteHover;
        btnDefGui.SpritePressed = SpritePressed;
        btnDefGui.SpriteInActive = SpriteInActive;
        // Uses atlas 27 with the names x, x_h, x_d and x_i; the page-2 arrow uses the same values.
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
        Pmove_dog_shop_screens_class.ShowDogShopPage1(13f);
    }
}
