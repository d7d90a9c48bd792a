// Stands in for the main menu scene file's decor: the main camera shakes on the arrow keys (camera_shake_behav, whose script
// lives with the main menu's); a water strip under the flow shader's controller (its material carries the shader's tag and flow
// colour); a coral whose Animator plays its sway and scale layers (coral_item_control_class).
using UnityEngine;

public static class AudioVideoParts
{
    public static void Decor(Camera cam)
    {
        cam.gameObject.AddComponent<camera_shake_behav>();

        var water = SceneParts.Object("water_flow", new Vector3(0f, -3.2f, 99f), "Add_Main");
        water.transform.localScale = new Vector3(13.66f, 1.4f, 1f);
        var material = water.AddComponent<MeshRenderer>().sharedMaterial;
        material.SetOverrideTag("FlowTag", "Flow");
        material.SetColor("_FlowColor", new Color(0.6f, 0.8f, 1f, 1f));
        water.AddComponent<VacuumShaders.Flow.FlowController>();

        var coral = SceneParts.Object("coral_item", new Vector3(-2.5f, -2.6f, 98f), "Add_Main");
        coral.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(90, 120) { name = "coral" }, new Rect(0f, 0f, 90f, 120f), new Vector2(0.5f, 0.5f));
        coral.AddComponent<Animator>();
        coral.AddComponent<Assets._GAME.Scripts.GameFeatures.coral_item_control_class>();
    }
}
