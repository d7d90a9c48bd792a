/*
 * Spawns an unparented sprite object showing SpFullDigits at this object's position and on its
 * layer.
 */
using UnityEngine;

public class lv_menu_levels_digits_class : MonoBehaviour  {

    public Sprite SpFullDigits;
    void Start()
    {
        GameObject obj = new GameObject();
        obj.transform.position = this.transform.position;
        obj.layer = this.gameObject.layer;
        SpriteRenderer sp=obj.AddComponent<SpriteRenderer>();
        sp.sprite = SpFullDigits;
    }
}
