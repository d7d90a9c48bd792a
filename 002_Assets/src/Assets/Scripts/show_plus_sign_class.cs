/*
 * Deactivates its own object whenever onDisappearEnd is called.
 */
using UnityEngine;

public class show_plus_sign_class : MonoBehaviour
{
    void onDisappearEnd()
    {
        gameObject.SetActive(false);
    }
}
