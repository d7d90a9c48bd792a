/*
 * Animates one cell of the liquid grid and reports back to the controller that created it. The
 * controller sets the cell's row, column, number and owner, then moves it from wait to filling
 * with a chosen water direction. Update then plays that direction's 8 frames, marks the cell full
 * and calls OnEndCellFilling so that neighbouring cells can start. A full cell loops an idle
 * animation while it is on screen. Once a cell that isn't filling goes off screen, it removes
 * itself from the controller's queue, records itself as full in the skipped grid and destroys its
 * object.
 */
using UnityEngine;

public class liquid_cell_options_class: MonoBehaviour
{
    /// <summary>
    /// Each direction array is indexed by fpointer from 0 to point_end_move, so it needs at least 8
    /// sprites.
    /// </summary>
    public Sprite[] BufSpritesDown;
    public Sprite[] BufSpritesUp;
    public Sprite[] BufSpritesLeft;
    public Sprite[] BufSpritesRight;
    /// <summary>
    /// The idle loop is indexed from 0 to point_end_stay - 1, so it needs at least 31 sprites.
    /// </summary>
    public Sprite[] BufSpritesFSIdle;

    [HideInInspector]
    public liquid_control_class.En_water_dir water_direct;
    [HideInInspector]
    public liquid_control_class.En_status_Cell status_Cell;
    [HideInInspector]
    public int mask_around;
    [HideInInspector]
    public int num_cell;
    [HideInInspector]
    public int i_row;
    [HideInInspector]
    public int j_column;

    const int point_end_move = 7;
    const int point_end_stay = 31;
    /// <summary>
    /// The timer resets to zero on each frame change instead of carrying the excess, and at most
    /// one frame advances per Update. At 30 fps each frame therefore lasts about 33 ms, and the
    /// 8-frame fill takes about 0.27 s rather than 0.2 s.
    /// </summary>
    const float def_time_between_frames = 0.025f; // 25 мс

    float start_frame_time;
    int fpointer;

    [HideInInspector]
    public liquid_control_class Pliquid_control_class;

    SpriteRenderer spRend;

    /// <summary>
    /// The direction is latched only at frame 0, so a change to water_direct partway through a fill
    /// doesn't switch sprite arrays in mid-animation.
    /// </summary>
    liquid_control_class.En_water_dir wat_direct_int;

    // Use this for initialization
    void Start()
    {
        start_frame_time = 0.0f;
        fpointer = 0;
        spRend = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (status_Cell == liquid_control_class.En_status_Cell.filling)
        {
            start_frame_time += Time.deltaTime;
            if (start_frame_time >= def_time_between_frames)
            {
                start_frame_time = 0.0f;

                if (fpointer == 0)
                    wat_direct_int = water_direct;
                switch (wat_direct_int)
                {
                    case liquid_control_class.En_water_dir.down:
                        spRend.sprite = BufSpritesDown[fpointer];
                        break;
                    case liquid_control_class.En_water_dir.up:
                        spRend.sprite = BufSpritesUp[fpointer];
                        break;
                    case liquid_control_class.En_water_dir.left:
                        spRend.sprite = BufSpritesLeft[fpointer];
                        break;
                    case liquid_control_class.En_water_dir.right:
                        spRend.sprite = BufSpritesRight[fpointer];
                        break;
                }

                fpointer++;
                // After frame 7 is shown, fpointer reaches 8. Resetting it to 0 here also makes
                // the idle loop start from its first frame.
                if (fpointer == (point_end_move + 1))
                {
                    fpointer = 0;
                    status_Cell = liquid_control_class.En_status_Cell.full;
                    Pliquid_control_class.OnEndCellFilling(num_cell);
                }
            }
        }
        else
        {
            if (spRend.isVisible)
            {
                if (status_Cell == liquid_control_class.En_status_Cell.full)
                {
                    start_frame_time += Time.deltaTime;
                    if (start_frame_time >= def_time_between_frames)
                    {
                        start_frame_time = 0.0f;
                        spRend.sprite = BufSpritesFSIdle[fpointer];
                        fpointer++;
                        if (fpointer >= point_end_stay)
                            fpointer = 0;
                    }
                }
            }
            else
            {
                int i = 0;
                // A removal does not advance i, so the entry that slides into slot i is checked
                // too, and every duplicate entry for this cell is removed.
                while (i < Pliquid_control_class.ListQueuedCells.Count)
                {
                    if (Pliquid_control_class.ListQueuedCells[i].x == i_row)
                    if (Pliquid_control_class.ListQueuedCells[i].y == j_column)
                    {
                        Pliquid_control_class.ListQueuedCells.RemoveAt(i);
                        // Marking the position full lets the controller's neighbour scan keep
                        // treating it as a source of water after the object is gone.
                        Pliquid_control_class.BufLiqSkippedCells[i_row, j_column] = liquid_control_class.En_status_Cell.full;
                        continue;
                    }
                    i++;
                }
                Destroy(gameObject);
            }
        }
    }
}
