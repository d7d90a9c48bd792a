/*
 * Keeps the game's mouse cursor state in static fields. LoadCursors loads four still cursor
 * textures from Resources and builds six AnimatedCursor frame lists from texture atlases.
 * SetCursorType records the requested type and direction and applies still textures at once. For
 * animated types it instead rewinds the matching frame list and asks the main camera's main_camera
 * component to run its frame-stepping coroutine, which reads the type, direction and
 * AnimatedCursor fields back from here. LoadCursors has to run before any SetCursorType call,
 * because the textures and animated objects are null until then.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ManagerCursor
{
    private static Texture2D T2dCursorIdle = null;
    private static Texture2D T2dCursorLook;
    private static Texture2D T2dCursorTake;
    private static Texture2D T2dCursorGear;

    /// <summary>
    /// The still types (idle, look, take, gear) map to one texture each; the *_anim types are drawn
    /// frame by frame by the main camera's coroutine.
    /// </summary>
    public enum En_typeCursor
    {
        idle,
        look,
        take,
        gear,
        gear_anim,
        take_anim,
        exit_anim
    }
    /// <summary>
    /// Direction only matters for exit_anim, where it picks one of the four exit frame lists; other
    /// types store it but ignore it.
    /// </summary>
    public enum En_directionCursor
    {
        up,
        down,
        left,
        right
    }
    /// <summary>
    /// Built in LoadCursors; the main camera's coroutine reads their frame lists, CurFrame and
    /// koefSpeed directly.
    /// </summary>
    public static AnimatedCursor CursorGear_anim, CursorTake_anim, CursorExitUp_anim, CursorExitDown_anim, CursorExitLeft_anim, CursorExitRight_anim;
    /// <summary>
    /// Kept so the animation coroutine can tell, on each step, which frame list to draw.
    /// </summary>
    private static En_typeCursor CurrentCursorType;
    private static En_directionCursor CurrentCursorDirection;

    public static void LoadCursors()
    {
        T2dCursorIdle = Resources.Load("Cursors/cursor_game_idle", typeof(Texture2D)) as Texture2D;
        T2dCursorLook = Resources.Load("Cursors/cursor_game_look", typeof(Texture2D)) as Texture2D;
        T2dCursorTake = Resources.Load("Cursors/cursor_game_take", typeof(Texture2D)) as Texture2D;
        T2dCursorGear = Resources.Load("Cursors/cursor_game_gear", typeof(Texture2D)) as Texture2D;
        
        // Each constructor looks up the LoadResTexGuiEmpty scene object, so LoadCursors must run
        // after that object exists.
        CursorGear_anim=new AnimatedCursor(En_typeCursor.gear_anim, En_directionCursor.up);
        CursorTake_anim = new AnimatedCursor(En_typeCursor.take_anim, En_directionCursor.up);
        CursorExitUp_anim = new AnimatedCursor(En_typeCursor.exit_anim, En_directionCursor.up);
        CursorExitDown_anim = new AnimatedCursor(En_typeCursor.exit_anim, En_directionCursor.down);
        CursorExitLeft_anim = new AnimatedCursor(En_typeCursor.exit_anim, En_directionCursor.left);
        CursorExitRight_anim = new AnimatedCursor(En_typeCursor.exit_anim, En_directionCursor.right);
    }

	public static void SetCursorType(En_typeCursor typeCursor, En_directionCursor directCursor)
	{
        // Without a main camera nothing changes, not even the stored type and direction, so
        // GetCursorType keeps reporting the previous cursor.
        if (Camera.main == null) return;

        // Stored before the camera call below, so a coroutine started there already sees the new
        // type on its first step.
        CurrentCursorType = typeCursor;
        CurrentCursorDirection = directCursor;

		switch (typeCursor)
		{
			case En_typeCursor.idle:
				// A zero hot spot puts the click point at the texture's top-left corner; every
				// cursor set here and in the coroutine uses it.
				Vector2 hotSpot = Vector2.zero;
				Cursor.SetCursor(T2dCursorIdle, hotSpot, CursorMode.Auto);
                // Turning the camera's flag off makes a running animation stop after its current
                // wait, so it does not draw over this still texture.
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
		    case En_typeCursor.look:
				hotSpot = Vector2.zero;
                Cursor.SetCursor(T2dCursorLook, hotSpot, CursorMode.Auto);
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
		    case En_typeCursor.take:
				hotSpot = Vector2.zero;
				Cursor.SetCursor(T2dCursorTake, hotSpot, CursorMode.Auto);
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
            case En_typeCursor.gear:
                hotSpot = Vector2.zero;
                Cursor.SetCursor(T2dCursorGear, hotSpot, CursorMode.Auto);
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(false);
                break;
            case En_typeCursor.gear_anim:
                // Animated cases make no Cursor.SetCursor call here, because the coroutine shows
                // frame 0 first. A koefSpeed of 4.0 gives 4.0 × 0.01 = 0.04 s between frames.
                CursorGear_anim.CurFrame=0;
                CursorGear_anim.koefSpeed = 4.0f;
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
                break;
            case En_typeCursor.take_anim:
                CursorTake_anim.CurFrame = 0;
                CursorTake_anim.koefSpeed = 4.0f;
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
                break;
            case En_typeCursor.exit_anim:
                // Only the list for the given direction is rewound, and the coroutine picks the
                // same list from the stored direction.
                switch (directCursor)
                {
                    case En_directionCursor.up: CursorExitUp_anim.CurFrame = 0; CursorExitUp_anim.koefSpeed = 4.0f; break;
                    case En_directionCursor.down: CursorExitDown_anim.CurFrame = 0; CursorExitDown_anim.koefSpeed = 4.0f; break;
                    case En_directionCursor.left: CursorExitLeft_anim.CurFrame = 0; CursorExitLeft_anim.koefSpeed = 4.0f; break;
                    case En_directionCursor.right: CursorExitRight_anim.CurFrame = 0; CursorExitRight_anim.koefSpeed = 4.0f; break;
                }
                // If animation is already running, no second coroutine starts; the running one
                // moves to the new list on its next step.
                Camera.main.GetComponent<main_camera>().SetAnimatedCursor(true);
                break;
		}
	}
    public static En_typeCursor GetCursorType()
    {
        return CurrentCursorType;
    }
    public static En_directionCursor GetCursorDirection()
    {
        return CurrentCursorDirection;
    }

    #region Additional manager of vars in LeftBottom_control_panel
    public static GameObject AttachedObjToCursor;
    #endregion
};

/// <summary>
/// Holds one animated cursor's frames in play order, plus the position and speed factor that the
/// main camera's coroutine advances.
/// </summary>
public class AnimatedCursor
{
    public int CurFrame;
    /// <summary>
    /// Multiplied by 0.01 to give the seconds between frames.
    /// </summary>
    public float koefSpeed;
    public List<Texture2D> ListCursorT2d;
    public AnimatedCursor(ManagerCursor.En_typeCursor cursorType, ManagerCursor.En_directionCursor cursorDirection)
    {
        Texture2D T2d=null;
        TPAtlas pAtlas;
        int i=0;
        // Stays empty for any type other than exit_anim, gear_anim or take_anim.
        ListCursorT2d = new List<Texture2D>();
        
        string s;
        // Looked up by name when the object is built, so an instance can only be created once that
        // object is in the scene.
        LoadResTexGuiClass pLoadResTexGuiClass=GameObject.Find("LoadResTexGuiEmpty").GetComponent<LoadResTexGuiClass>();
        switch (cursorType)
        {
            case ManagerCursor.En_typeCursor.exit_anim:
                switch (cursorDirection)
                {
                    case ManagerCursor.En_directionCursor.up: pAtlas = pLoadResTexGuiClass.getAtlasHandle(5); break;
                    case ManagerCursor.En_directionCursor.down: pAtlas = pLoadResTexGuiClass.getAtlasHandle(17); break;
                    case ManagerCursor.En_directionCursor.left: pAtlas = pLoadResTexGuiClass.getAtlasHandle(18); break;
                    case ManagerCursor.En_directionCursor.right: pAtlas = pLoadResTexGuiClass.getAtlasHandle(19); break;
                    default: pAtlas = pLoadResTexGuiClass.getAtlasHandle(5); break;
                }
                // i starts at 0 and is raised before use, so the first name tried ends in 01, and
                // numbers below 10 get a leading zero: i=9 gives cursor_go_09 and i=10 gives
                // cursor_go_10. The loop stops at the first name the atlas returns null for, so a
                // gap in the numbering cuts off every later frame.
                do
                {
                    i++;
                    if (i < 10)
                    {
                        s = "cursor_go_0" + i.ToString();
                    }
                    else
                        s = "cursor_go_" + i.ToString();
                    T2d = pAtlas.getUnityTexture(s);
                    if (T2d != null)
                    {
                        ListCursorT2d.Add(T2d);
                    }
                } while (T2d != null);
                break;
            case ManagerCursor.En_typeCursor.gear_anim:
                pAtlas = pLoadResTexGuiClass.getAtlasHandle(6);
                do
                {
                    i++;
                    // Gear frame names have no leading zero (cursor_gear_1, cursor_gear_2, …) and
                    // are read until the first missing name.
                    s = "cursor_gear_" + i.ToString();   
                    T2d = pAtlas.getUnityTexture(s);
                    if (T2d != null)
                    {
                        ListCursorT2d.Add(T2d);
                    }
                } while (T2d != null);
                break;
            case ManagerCursor.En_typeCursor.take_anim:
                pAtlas = pLoadResTexGuiClass.getAtlasHandle(7);
                // Uses the same zero-padded numbering as the exit frames, with the cursor_hand_
                // prefix.
                do
                {
                    i++;
                    if (i < 10)
                    {
                        s = "cursor_hand_0" + i.ToString();
                    }
                    else
                        s = "cursor_hand_" + i.ToString();
                    T2d = pAtlas.getUnityTexture(s);
                    if (T2d != null)
                    {
                        ListCursorT2d.Add(T2d);
                    }
                } while (T2d != null);
                break;
        }
    }
}
