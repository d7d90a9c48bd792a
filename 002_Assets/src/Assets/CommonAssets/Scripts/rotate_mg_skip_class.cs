/*
 * Registers the four skip-fill pieces with ManagerMinigame by object name, and starts skip filling
 * when one of them is clicked.
 */
using UnityEngine;

public class rotate_mg_skip_class : MonoBehaviour
{
    /// <summary>
    /// Static, so one debounce time covers all four pieces: a click counts only if more than 0.07 s
    /// have passed since the last accepted click on any of them. If a click is accepted at 3.00 s,
    /// one at 3.05 s is ignored and one at 3.08 s is taken.
    /// </summary>
    static float TimeMDownFireOnce;

    void Awake()
    {
        // Registration records the piece's current rotation and position as the pose that every
        // fill restores.
        if (this.gameObject.name == "SkipEmptyFillMinigameTable")
        {
            ManagerMinigame.SetReferenceSkipEmptyFill(this.gameObject);
        }
        else if (this.gameObject.name == "SkipEmptyFillMinigameTable2")
        {
            ManagerMinigame.SetReferenceSkipEmptyFill2(this.gameObject);
        }
        else if (this.gameObject.name == "SkipFullFillMinigameTable")
        {
            ManagerMinigame.SetReferenceSkipFullFill(this.gameObject);
        }
        else if (this.gameObject.name == "SkipFullFillMinigameTable2")
        {
            ManagerMinigame.SetReferenceSkipFullFill2(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        // Each Start resets the shared time, so clicks in the first 0.07 s after a piece starts
        // are ignored.
        TimeMDownFireOnce = Time.time;
        ManagerGlobaLFunc.ListBufMinigameObjs.Add(this.gameObject);
    }

    void OnMouseDown()
    {
        if ((TimeMDownFireOnce + 0.07) < Time.time)
        {
            TimeMDownFireOnce = Time.time;
            ManagerMinigame.StartFillingMinigameSkip(false);
        }
    }
}
