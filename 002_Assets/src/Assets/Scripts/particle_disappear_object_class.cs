using UnityEngine;

// объект, который при проявлении создает эффект исчезновения для объектов, влетающих в инвентарь
public class particle_disappear_object_class : MonoBehaviour {

    void Start () {
        DontDestroyOnLoad(gameObject);
        // Registered before hiding so ManagerHog still holds a reference while it is inactive.
        ManagerHog.SetReferenceParticlesDissappearObject(gameObject);
        gameObject.SetActive(false);
    }
}
