/*
 * Declares four handlers for scene and mini-plan open and close; all are empty.
 */
using UnityEngine;

public class move_scene_camera : MonoBehaviour
{
    void OnScene_closed() {
    }
    
    void OnScene_opened() {
    }
    
    void OnMiniplan_opened() {
    }
    
    void OnMiniplan_closed() {
    }
}
