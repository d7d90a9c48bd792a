/*
 * Pulses the object's scale as base + amplitude·sin(speed·t) on all axes while b_process_scale is
 * set. StartScale picks the base scale. StopScale ends the pulse either at once or, for a slow
 * stop, at the next sign change of the sine, where the offset is near zero.
 */
using UnityEngine;

public class scale_field_value_class : MonoBehaviour, IScaleFieldValue
{
    public float speed_scale = 8f;
    public float amplitude_scale = 0.1f;

    /// <summary>
    /// init_scale_v3 is the rest scale, taken in Awake or set by SetInitScale; start_scale_v3 is
    /// the base of the current pulse.
    /// </summary>
    private Vector3 init_scale_v3 = Vector3.one;
    private Vector3 start_scale_v3 = Vector3.one;

    private bool b_process_scale = false;
    private bool b_fast_stop = false;
    private bool b_slow_stop = false;

    private float startTime;
    private float prev_sin_ang;
    
    private void Awake()
    {
        init_scale_v3 = transform.localScale;   
    }

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (b_process_scale)
        {
            startTime += Time.deltaTime;
            float arg = speed_scale * startTime;
            float sin_ang = Mathf.Sin(arg);
            if ((b_slow_stop) && (sin_ang * prev_sin_ang <= 0f))
            {
                transform.localScale = start_scale_v3;
                b_process_scale = false;
                b_slow_stop = false;
            }
            else
            {
                // With speed 8 and amplitude 0.1, the scale swings ±0.1 around the base about
                // every 0.79 s.
                transform.localScale = start_scale_v3 + Vector3.one * amplitude_scale * sin_ang;
            }
            prev_sin_ang = sin_ang;
        }
	}

    public void SetScaleParameters(float speed, float amplitude)
    {
        speed_scale = speed;
        amplitude_scale = amplitude;
    }

    public void SetInitScale(Vector3 init_sc_v3)
    {
        init_scale_v3 = init_sc_v3;
    }

    public void StartScale(bool b_from_init_scale)
    {
        // Ignored while already running. Starting from the init scale restarts time at 0;
        // otherwise the current scale becomes the base and time carries on.
        if (!b_process_scale)
        {
            b_process_scale = true;
            if (b_from_init_scale)
            {
                start_scale_v3 = init_scale_v3;
                startTime = 0f;
            }
            else
            {
                start_scale_v3 = transform.localScale;
            }
        }
    }

    public void StopScale(bool b_immediatly, bool b_jump_to_init_scale)
    {
        b_fast_stop = b_immediatly;
        b_slow_stop = !b_immediatly;
        if (b_immediatly)
        {
            b_process_scale = false;
            if (b_jump_to_init_scale)
            {
                transform.localScale = init_scale_v3;
            }
        }
    }
}
