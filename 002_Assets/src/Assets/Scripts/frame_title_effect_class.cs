/*
 * Registers a persistent effect frame with ManagerDialog and keeps it hidden until enabled; while
 * active, it follows the mouse cursor each frame, 0.3 units above it.
 */
using UnityEngine;

public class frame_title_effect_class : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        ManagerDialog.SetReferenceFrameEffectTitle(this.gameObject);
        DontDestroyOnLoad(this.gameObject);
        this.gameObject.SetActive(false);
    }


    void Update ()
    {
    	Vector3 v3_t=ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
    	
    	// Offsets the point by the main camera's position and keeps this object's own depth.
    	v3_t += Camera.main.transform.position;
    	v3_t.z=transform.position.z;
        v3_t.y += 0.3f;
    	transform.position=v3_t;
    }

    private void OnEndDisappear()
    {
        this.gameObject.SetActive(false);
    }
}
