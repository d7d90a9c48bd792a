/*
 * Persists this particle object, registers it with ManagerHog, then hides it.
 */
using UnityEngine;

public class particle_apply_object_class : MonoBehaviour {

    void Start () {
        DontDestroyOnLoad(gameObject);
        ManagerHog.SetReferenceParticlesSupplyObject(gameObject);
        gameObject.SetActive(false);
    }
}
