/*
 * Shakes the camera by moving it to a random offset around its start position each frame. The
 * offset radius shrinks by a decay step until it reaches zero or the shake is switched off. The
 * position is then restored and ManagerCallBackClass.OnEndCameraShake is called.
 */
using UnityEngine;
using System.Collections;

//---
public class camera_shake_behav : MonoBehaviour
{
    //---

    float shake_intensity, shake_decay;
    Vector3 init_pos_v3;
    /// <summary>
    /// b_coroutine_pending is true while ShakeProcess is suspended, which keeps ShakeControl from
    /// starting a second one.
    /// </summary>
    bool b_shake_control, b_coroutine_pending;

    //---
    void Start()
    {
        shake_intensity = 0.2f;
        shake_decay = 0.002f;
        b_shake_control = false;
        init_pos_v3 = transform.position;
        b_coroutine_pending = false;
    }
    //---
    void Update()
    {
        // Keyboard test: the up arrow starts a shake and the down arrow stops it.
        if (Input.GetKeyDown(KeyCode.UpArrow))
            ShakeControl(true, 0.2f, 0.004f);
        else if (Input.GetKeyDown(KeyCode.DownArrow))
            ShakeControl(false, 0.3f, 0.004f);

    }
    //---
    public void ShakeControl(bool b_shake, float intensity, float decay)
    {
        b_shake_control = b_shake;
        shake_intensity = intensity;
        shake_decay = decay;
        // If a shake is already running, the new intensity and decay take effect on its next
        // frame.
        if(!b_coroutine_pending)
            StartCoroutine(ShakeProcess());
    }
    //---
    IEnumerator ShakeProcess()
    {
        while(b_shake_control == true)
        {
            if(shake_intensity > 0)
            {
                transform.position = init_pos_v3 + Random.insideUnitSphere * shake_intensity;
                // Example: an intensity of 0.2 with a decay of 0.004 lasts about 50 frames.
                shake_intensity -= shake_decay;
                if (shake_intensity > 0)
                {
                    b_coroutine_pending = true;
                    yield return null;
                }
                else
                    b_shake_control = false;
            }
            else
                b_shake_control = false;
        }
        b_coroutine_pending = false;
        // Restores the position captured in Start, then reports the end with this object's Camera.
        transform.position = init_pos_v3;
        ManagerCallBackClass.OnEndCameraShake(this.gameObject.GetComponent<Camera>());
    }
}
