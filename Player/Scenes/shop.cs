// Stands in for the scene file "shop", the garden shop. No code of the first commit loads it: the name is the one
// LoadResTexGuiClass loads the shop atlases for, and its purchases go to the "shop" save struct. The root holds
// garden_shop_control_class with the items as its direct children (each an outline that shows its colour art when
// hovered, its parts too once bought); the info table, the buy dialog and its buttons, the exit, the buy effect.
using UnityEngine;

public static class shop
{
    // item name (its title tag in interface.xml), currency, price, position
    static readonly (string name, En_type_garden_item type, int price, float x)[] Items =
    {
        ("bench", En_type_garden_item.type_garden_item_usd, 300, -4f),
        ("fountain", En_type_garden_item.type0_usd, 900, 0f),
        ("flowerbed", En_type_garden_item.type_garden_item_usd, 1500, 4f),
    };

    public static void Build()
    {
        var root = shop_bandit.Obj("garden_shop", 0f, 0f, 0f, null);
        var ctrl = root.AddComponent<garden_shop_control_class>();
        ctrl.CamParticle = shop_bandit.Cameras();
        shop_bandit.Pic("garden_bg", 1366, 768, 0f, 0f, 60f, null);
        foreach (var (name, type, price, x) in Items)
        {
            var go = shop_bandit.Pic(name, name + "_kontur", 300, 300, x, -0.5f, 40f, root);
            go.AddComponent<BoxCollider2D>();
            var item = go.AddComponent<item_garden_shop_class>();
            item.typeItem = type;
            item.priceItem = price;
            item.SpKontur = go.GetComponent<SpriteRenderer>().sprite;
            item.SpColor = shop_bandit.Art(name + "_color", 300, 300);
            shop_bandit.Pic(name + "_part", 120, 120, x, 0.6f, 39f, go);
        }
        ctrl.Pinfo_shop_table_control_class = shop_bandit.InfoTable(-4.4f, 3.0f, null);
        ctrl.Pconfirm_buy_dialog_shop_class = shop_bandit.Dialog(ctrl.Pinfo_shop_table_control_class, null);
        shop_bandit.Exit(ctrl.Pconfirm_buy_dialog_shop_class, null);
        ctrl.ObjBuyEffectTemplate = shop_bandit.Effect("buy_effect");
    }
}
