/*
 * Checks that a full mouse lock keeps clicks from reaching a scene object, including while the
 * options-menu lock is also held, and that clicks land once both are released. The scene is built
 * through a setup hook registered on EngineHost, one frame is stepped, then clicks are driven
 * through PlayerHost.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MouseLockTests
{
    class ClickCounter : MonoBehaviour
    {
        public int clicks;
        void OnMouseDown() => clicks++;
    }

    // S6: a full lock swallows clicks on objects behind it until it is released; the options menu's lower lock, taken
    // meanwhile, leaves it in front.
    [Fact]
    public void FullLockSwallowsClicksUntilReleased()
    {
        // Filled only when the scene setup runs, so it stays null until the frame below.
        ClickCounter target = null;
        EngineHost.Reset();
        EngineHost.SceneSetups["lock_test"] = () =>
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            cam.orthographic = true;
            cam.transform.position = new Vector3(0, 0, -10);
            var trigger = new GameObject("LockTrigger");
            // The 100 by 100 trigger covers the button and starts inactive before being handed to
            // InitControlMouse.
            trigger.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
            trigger.SetActive(false);
            ControlMouseEvents.InitControlMouse(trigger);
            var button = new GameObject("Button");
            button.transform.position = new Vector3(0, 0, 20);
            button.AddComponent<BoxCollider2D>();
            target = button.AddComponent<ClickCounter>();
        };
        SceneManager.LoadScene("lock_test");
        // The frame loads the scene and runs the setup, so target is set before it is read.
        EngineHost.Frame();

        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        PlayerHost.Run("click Button");
        Assert.Equal(0, target.clicks);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu);
        PlayerHost.Run("click Button");
        Assert.Equal(0, target.clicks);

        // Locks are released in reverse order of taking.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu);
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        PlayerHost.Run("click Button");
        Assert.Equal(1, target.clicks);
    }
}
