/*
 * Registers the skip particle effect with ManagerMinigame, keeps it across scene loads and hides
 * it until it is next switched on.
 */
using UnityEngine;

public class particle_mg_skip_class : MonoBehaviour
{
    public Vector3 InitialCoordV3;

    void Start()
    {
        InitialCoordV3 = this.transform.position;
        ManagerGlobaLFunc.ListBufMinigameObjs.Add(this.gameObject);
        DontDestroyOnLoad(this.gameObject);

        ManagerMinigame.SetReferenceSkipParticleAnim(this.gameObject);

        // гасим анимированный эффект до первого запуска
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the effect again, so it stays off until it is reactivated.
    /// </summary>
    void OnEndAnimation()
    {
        this.gameObject.SetActive(false);
    }

}
