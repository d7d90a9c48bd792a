/*
 * Simulates liquid spreading cell by cell over a rectangular grid. Callers first size the grid
 * with InitLiquidSystem, then request cells by linear index through PutCellInFillQueue. In the
 * next LateUpdate, each new request becomes a prefab instance placed on the grid and marked
 * waiting. Each LateUpdate after that moves a waiting cell to filling once a neighbour or
 * skipped-cell entry reads full, or once the cell lies on the source line, and picks the direction
 * the liquid enters from. Cells leave the queue once their status reads full, and completion
 * indices are relayed through the static event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// A UnityEvent carrying one int, used to publish the linear index of a cell that finished filling.
/// </summary>
public class EventIntArgument : UnityEngine.Events.UnityEvent<int>
{
};

public class liquid_control_class: MonoBehaviour
{
	public GameObject   PrefLiqCell;

    [HideInInspector]
    public static EventIntArgument EventEndCellFilling;

    /// <summary>
    /// This class sets wait on creation and filling once liquid can enter; full is only read here,
    /// and empty is the value skipped-cell entries are reset to.
    /// </summary>
    public enum En_status_Cell
    {
        empty = 0,
        wait = 1,
        filling = 2,
        full = 3
    };

    /// <summary>
    /// Values are powers of two so several can be ORed into mask_around. Each names the way liquid
    /// moves, so a full cell below a waiting one yields up.
    /// </summary>
    public enum En_water_dir
    {
        empty = 0,
        down = 1,
        up = 2,
        left = 4,
        right = 8
    };

    const string    cTag = "LiqCell";
    /// <summary>
    /// Indexed [row, column]; an entry stays null until LateUpdate creates that cell.
    /// </summary>
    liquid_cell_options_class [,] BufLiqCells;
    [HideInInspector]
    public En_status_Cell[,] BufLiqSkippedCells; // rows,columns
    /// <summary>
    /// Pending requests as (row, column) held in Vector2 x and y, drained on the next LateUpdate.
    /// </summary>
    List< Vector2 > ListOrderedCells;
    [HideInInspector]
    public List< Vector2 > ListQueuedCells;

    int         maxNumHoriz;        // numcolumn
    int         maxNumVert;         // numrows
    /// <summary>
    /// Compared with the row index for up and down flow, and with the column index for left and
    /// right flow.
    /// </summary>
    int         startFlowLine;

    Vector2     up_left_cell_pos_v2, cell_size_v2;

    En_water_dir mainWaterDirect;

    bool        b_ordered_active;

    /// <summary>
    /// Because the static event is recreated here, listeners added before Awake are lost.
    /// </summary>
    void Awake()
	{
        ListOrderedCells = new List<Vector2>();
        ListQueuedCells = new List<Vector2>();

        b_ordered_active = false;
        mainWaterDirect = En_water_dir.empty;
        EventEndCellFilling = new EventIntArgument();
    }

	void Start()
	{
    }

    void Update()
    {
    }

    void LateUpdate()
    {
        int i, j;
        // The flag skips the creation pass on frames with no new requests.
        if (b_ordered_active == true)
        {
            b_ordered_active = false;
            while (ListOrderedCells.Count != 0)
            {
                GameObject MyObj;

                i = (int)ListOrderedCells[0].x;
                j = (int)ListOrderedCells[0].y;
                // A repeated request for an existing cell is dropped without re-queuing it.
                if (BufLiqCells[i, j] == null)
                {
                    MyObj = Instantiate(PrefLiqCell) as GameObject;
                    MyObj.name = "liq_cell_" + i.ToString("D2") + "_" + j.ToString("D2");
                    Vector3 v3_pos = MyObj.transform.position;
                    // Columns grow to the right and rows grow downward, so with top y 5 and cell
                    // height 0.5, row 2 sits at y 4.
                    v3_pos.x = up_left_cell_pos_v2.x + cell_size_v2.x * j;
                    v3_pos.y = up_left_cell_pos_v2.y - cell_size_v2.y * i;
                    MyObj.transform.position = v3_pos;
                    MyObj.SetActive(true);
                    BufLiqCells[i, j] = MyObj.GetComponent<liquid_cell_options_class>();
                    BufLiqCells[i, j].status_Cell = En_status_Cell.wait;
                    // Rebuilds the same linear index PutCellInFillQueue split, so the index passed
                    // through OnEndCellFilling matches the requested one.
                    BufLiqCells[i, j].num_cell = j + i * maxNumHoriz;
                    BufLiqCells[i, j].i_row = i;
                    BufLiqCells[i, j].j_column = j;
                    BufLiqCells[i, j].Pliquid_control_class = this;
                    ListQueuedCells.Add(ListOrderedCells[0]);
                }
                ListOrderedCells.RemoveAt(0);
            }
        }


        int k;
        for (k = 0; k < ListQueuedCells.Count; k++)
        {
            i = (int)ListQueuedCells[k].x;
            j = (int)ListQueuedCells[k].y;
            if (BufLiqCells[i, j] != null)
            {
                if (BufLiqCells[i, j].status_Cell == En_status_Cell.wait)
                {
                    // The mask is rebuilt from zero on every frame while the cell waits, so it
                    // reflects neighbours' current state.
                    BufLiqCells[i, j].mask_around = 0;

                    // Each bounds check keeps edge cells from reading outside both arrays.
                    if (i < maxNumVert - 1)
                    {
                        if (BufLiqCells[i + 1, j] != null)
                        if (BufLiqCells[i + 1, j].status_Cell == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.up);
                        }
                        if (BufLiqSkippedCells[i + 1, j] == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.up);
                        }
                    }
                    if (i > 0)
                    {
                        if (BufLiqCells[i - 1, j] != null)
                        if (BufLiqCells[i - 1, j].status_Cell == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.down);
                        }
                        if (BufLiqSkippedCells[i - 1, j] == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.down);
                        }
                    }
                    if (j < maxNumHoriz - 1)
                    {
                        if (BufLiqCells[i, j + 1] != null)
                        if (BufLiqCells[i, j + 1].status_Cell == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.left);
                        }
                        if (BufLiqSkippedCells[i, j + 1] == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.left);
                        }
                    }
                    if (j > 0)
                    {
                        if (BufLiqCells[i, j - 1] != null)
                        if (BufLiqCells[i, j - 1].status_Cell == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.right);
                        }
                        if (BufLiqSkippedCells[i, j - 1] == En_status_Cell.full)
                        {
                            BufLiqCells[i, j].mask_around |= ((int)En_water_dir.right);
                        }
                    }

                    // Cells on the source line get the main direction bit with no full neighbour,
                    // which is what starts the flow.
                    switch (mainWaterDirect)
                    {
                        case En_water_dir.down:
                            if (i == startFlowLine)
                            {
                                BufLiqCells[i, j].mask_around |= ((int)En_water_dir.down);
                            }
                            break;
                        case En_water_dir.up:
                            if (i == startFlowLine)
                            {
                                BufLiqCells[i, j].mask_around |= ((int)En_water_dir.up);
                            }
                            break;
                        case En_water_dir.left:
                            if (j == startFlowLine)
                            {
                                BufLiqCells[i, j].mask_around |= ((int)En_water_dir.left);
                            }
                            break;
                        case En_water_dir.right:
                            if (j == startFlowLine)
                            {
                                BufLiqCells[i, j].mask_around |= ((int)En_water_dir.right);
                            }
                            break;
                    }

                    if (BufLiqCells[i, j].mask_around != 0)
                    {
                        BufLiqCells[i, j].status_Cell = En_status_Cell.filling;

                        // The main direction is preferred when allowed; otherwise the lowest set
                        // bit wins, so mask 12 with main direction down gives left.
                        if ((BufLiqCells[i, j].mask_around &(int) mainWaterDirect) != 0)
                            BufLiqCells[i, j].water_direct = mainWaterDirect;
                        else
                        {
                            // берем любое возможное направление
                            int e = 1;
                            while ((e & BufLiqCells[i, j].mask_around) == 0)
                                e <<= 1;

                            BufLiqCells[i, j].water_direct = (En_water_dir)Enum.ToObject(typeof(En_water_dir), e);
                        }

                    }
                }
            }
        }
        // Walking backward lets RemoveAt run without shifting entries not yet visited.
        i = ListQueuedCells.Count;
        while (i > 0)
        {
            i--;
            if (BufLiqCells[(int)ListQueuedCells[i].x, (int)ListQueuedCells[i].y].status_Cell == En_status_Cell.full)
            {
                ListQueuedCells.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Relays a finished cell's linear index to every listener of the static event.
    /// </summary>
    public void OnEndCellFilling(int numcell)
    {
        EventEndCellFilling.Invoke(numcell);
    }

    /// <summary>
    /// Must run before any cell is requested, since PutCellInFillQueue divides by the column count
    /// and LateUpdate indexes both arrays.
    /// </summary>
    public void InitLiquidSystem(int max_num_column, int max_num_rows, float left_x_cell_pos, float up_y_cell_pos, float size_x_cell, float size_y_cell, En_water_dir water_direction, int start_flow_line)
    {
        maxNumHoriz = max_num_column;
        maxNumVert = max_num_rows;
        startFlowLine = start_flow_line;

        up_left_cell_pos_v2 = new Vector2(left_x_cell_pos, up_y_cell_pos);
        cell_size_v2 = new Vector2(size_x_cell, size_y_cell);

        mainWaterDirect = water_direction;

        BufLiqCells = new liquid_cell_options_class[max_num_rows, max_num_column];
        BufLiqSkippedCells = new En_status_Cell[max_num_rows, max_num_column];
    }

    public void SetWaterDirection(En_water_dir water_direction, int start_flow_line)
    {
        startFlowLine = start_flow_line;
        mainWaterDirect = water_direction;
    }

    /// <summary>
    /// Splits the linear index by column count: with 8 columns, 19 becomes row 2, column 3.
    /// Creation waits for the next LateUpdate.
    /// </summary>
    public void PutCellInFillQueue(int ball_num)
    {
        int i = ball_num / maxNumHoriz;
        int j = ball_num % maxNumHoriz;

        ListOrderedCells.Add(new Vector2(i, j));
        b_ordered_active = true;
    }

    /// <summary>
    /// Destroys created cell objects, resets skipped entries to empty and clears both lists; event
    /// listeners survive unless the flag is true.
    /// </summary>
    public void ResetLiquidSystem(bool bRemoveEvListeners = false)
    {
        for (int r = 0; r < maxNumVert; r++)
        {
            for (int c = 0; c < maxNumHoriz; c++)
            {
                if (BufLiqCells[r, c] != null)
                {
                    Destroy(BufLiqCells[r, c].gameObject);
                }
                BufLiqSkippedCells[r, c] = En_status_Cell.empty;
            }
        }
        while (ListQueuedCells.Count != 0)
        {
            ListQueuedCells.RemoveAt(0);
        }
        while (ListOrderedCells.Count != 0)
        {
            ListOrderedCells.RemoveAt(0);
        }
        if (bRemoveEvListeners == true)
        {
            EventEndCellFilling.RemoveAllListeners();
        }
    }
}
