/*
 * Slides a marker along x and reveals ManagerDialog's stored title behind it. StartMoveBegunok
 * fixes a target and starts a per-frame coroutine. Each frame, the coroutine moves the marker and
 * rebuilds the title up to where the text's right edge meets the marker's right edge, tinting the
 * characters near that edge. Once the whole title fits, it fires the disappear trigger.
 * OnEndDisappear stops the run and shows the untinted text.
 */
using System.Collections;
using UnityEngine;

public class eff_begunok_class : MonoBehaviour
{
    private float StartTime;
    private Vector3 distancePos_v3;

    private float speed_move = 0.9f;
    /// <summary>
    /// Set from the coroutine's first frame until OnEndDisappear; while it is set, StartMoveBegunok
    /// ignores new requests.
    /// </summary>
    private bool b_process_move_active;

    private Animator spAnim;
    private int indexPrevChar;
    private TextMesh tMeshText;
    private string data_string;
    private float sizeXdiv2Begun;
    private SpriteRenderer spRend;

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        ManagerDialog.SetReferenceBegunokEffect(this.gameObject);
        spRend = this.gameObject.GetComponent<SpriteRenderer>();
        sizeXdiv2Begun = spRend.bounds.extents.x; // это ширина тесктуры в осях окна, предварительно перед этим надо кадр перепоставить,чтоб правильно посчиталась ширина текстуры
        spAnim = this.gameObject.GetComponent<Animator>();
        b_process_move_active = false;
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// The target is the current local position shifted by moveDistance on x only. indexPrevChar
    /// restarts at -1, so on the first pass every newly reached character takes the last tint.
    /// </summary>
    public void StartMoveBegunok(float moveDistance)
    {
        if (!b_process_move_active)
        {
            StartTime = Time.time;
            distancePos_v3 = this.transform.localPosition;
            distancePos_v3.x += moveDistance;
            indexPrevChar = -1;
            StopAllCoroutines();
            spRend.color = Color.white;
            StartCoroutine(MoveBegunokProcess());
        }
    }

    private IEnumerator MoveBegunokProcess()
    {
        bool f_start_disapp_begun = false;
        MeshRenderer spRendText = (MeshRenderer)ManagerDialog.PTextStringEffectObj.GetComponent<MeshRenderer>();
        tMeshText = ManagerDialog.PTextStringEffectObj.GetComponent<TextMesh>();
        tMeshText.richText = true;
        b_process_move_active = true;
        while (true)
        {
            // The marker moves at most speed_move * deltaTime per frame and stops at the target;
            // at 0.9 units per second, a 1.8-unit move takes about 2 seconds.
            this.transform.localPosition = Vector3.MoveTowards(this.transform.localPosition, distancePos_v3, Time.deltaTime * speed_move);
            data_string = string.Empty;
            string markUpEffTitleString = string.Empty;
            // The title is rebuilt from scratch each frame. data_string holds the plain prefix
            // used for measuring, and markUpEffTitleString holds the tinted version that is shown.
            for (int i=0;i< ManagerDialog.BufTitleWithEffect.Length; i++)
            {
                data_string = data_string + ManagerDialog.BufTitleWithEffect[i];
                data_string = "<b><i>" + data_string + "</i></b>"; // включить режим курсива
                tMeshText.text = data_string;
                
                // The prefix that includes character i is set only to measure its width. If its
                // right edge reaches the marker's right edge, the tinted string without character
                // i is shown and the pass ends.
                if (spRendText.bounds.max.x >= this.transform.position.x + sizeXdiv2Begun)
                {
                    markUpEffTitleString = "<b><i>" + markUpEffTitleString + "</i></b>";
                    tMeshText.text = markUpEffTitleString;
                    break;
                }

                if (indexPrevChar < i)
                {
                    indexPrevChar = i;
                }

                // Five color tags cover the indices from indexPrevChar-4 to indexPrevChar,
                // measured from the reach of the previous frame. For example, if the last frame
                // reached index 7, this frame tints indices 3 through 7 and leaves 0 through 2
                // plain.
                if (i == indexPrevChar - 4)
                {
                    markUpEffTitleString = markUpEffTitleString + "<color=#ffff80ff>" + ManagerDialog.BufTitleWithEffect[i] + "</color>";
                } else
                {
                    if (i == indexPrevChar - 3)
                    {
                        markUpEffTitleString = markUpEffTitleString + "<color=#ffff00ff>" + ManagerDialog.BufTitleWithEffect[i] + "</color>";
                    }
                    else
                    {
                        if (i == indexPrevChar - 2)
                        {
                            markUpEffTitleString = markUpEffTitleString + "<color=#ffb400ff>" + ManagerDialog.BufTitleWithEffect[i] + "</color>";
                        }
                        else
                        {
                            if (i == indexPrevChar - 1)
                            {
                                markUpEffTitleString = markUpEffTitleString + "<color=#ff8c00ff>" + ManagerDialog.BufTitleWithEffect[i] + "</color>";
                            }
                            else
                            {
                                if (i == indexPrevChar)
                                {
                                    markUpEffTitleString = markUpEffTitleString + "<color=#ff6400ff>" + ManagerDialog.BufTitleWithEffect[i] + "</color>";
                                }
                                else
                                {
                                    markUpEffTitleString = markUpEffTitleString + ManagerDialog.BufTitleWithEffect[i];
                                }
                            }
                        }
                    }
                }

                // Reaching the last character means the whole title fits before the marker. The
                // trigger is set only once per run, while movement and rebuilding continue.
                if (i== ManagerDialog.BufTitleWithEffect.Length-1 && !f_start_disapp_begun)
                {
                    spAnim.SetTrigger("F_start_disappear");
                    f_start_disapp_begun = true;
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Halts the coroutine, replaces the tinted text with the last plain prefix, and detaches and
    /// hides the marker so that StartMoveBegunok can start again.
    /// </summary>
    private void OnEndDisappear()
    {
        StopAllCoroutines();
        if (ManagerDialog.PTextStringEffectObj != null)
        {
            tMeshText.text = data_string;
        }
        this.gameObject.transform.parent = null;
        this.gameObject.SetActive(false);
        b_process_move_active = false;
    }
}
