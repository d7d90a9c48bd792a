/*
 * Handles dropping a cursor-held key on one of the three closed gates, each of which accepts only
 * its own key by object name. On a match it loads that gate's key sprite, adds it as a child
 * sprite in front of the gate, detaches the key from the cursor, hides it, plays the put-key sound
 * and returns true. On a wrong key it plays the wrong-key sound, sends the key back to its start
 * position and returns false. Any other gate object returns false.
 */
using System;
using System.Collections;
using UnityEngine;

public class hog_mouse_react_gate : MonoBehaviour, IHogClickGateReaction
{
    /// <summary>
    /// Kept so that a key stays reachable after it is hidden, including by ChangeLocalPosDelayed.
    /// </summary>
    private GameObject AttachedToMouseObj;
    private Sprite spriteKey;
    
    public bool HogClickGateReactionOnMouse(GameObject ObjGate, GameObject AttachedObj)
    {
        // With nothing attached to the cursor there is nothing to check, so no sound plays and
        // false is returned.
        if (AttachedObj == null)
            return false;

        GameObject ExplosKey;
        IMouseAttaching interfaceAttaching = ManagerGlobaLFunc.GetScriptAttachedInterface();

        if (object.Equals(ManagerHog.PGate1Close, ObjGate))
        {
            if (AttachedObj.name == "hog_kluch_1")
            {
                spriteKey = Resources.Load(ManagerHog.pathImageKey1, typeof(Sprite)) as Sprite;
                if (spriteKey != null)
                {
                    ExplosKey = new GameObject();
                    ExplosKey.AddComponent<SpriteRenderer>().sprite = spriteKey;
                    ExplosKey.layer = LayerMask.NameToLayer("Interface");

                    ExplosKey.transform.position = ManagerHog.PGate1Close.transform.position;
                    ExplosKey.transform.parent = ManagerHog.PGate1Close.transform;

                    // Setting localPosition after parenting overrides the world position set
                    // above, centring the sprite on the gate at local z -1.
                    ExplosKey.transform.localPosition = new Vector3(0, 0, -1);

                    AttachedToMouseObj = AttachedObj;
                    // The key is detached from the cursor before it is hidden.
                    interfaceAttaching.DetachFromCursor(true);
                    AttachedToMouseObj.SetActive(false);
                    ManagerSound.PlaySound("hog_put_key", 2);
                }
                // The match returns true whether or not the sprite loaded; the detach, hide and
                // sound steps run only when it did.
                return true;
            }
            else
            {
                ManagerSound.PlaySound("hog_put_wrong_key", 2);
                interfaceAttaching.ComeBackToInitPosition();
                return false;
            }
        }
        else if (object.Equals(ManagerHog.PGate2Close, ObjGate))
        {
            if (AttachedObj.name == "hog_kluch_2")
            {
                spriteKey = Resources.Load(ManagerHog.pathImageKey2, typeof(Sprite)) as Sprite;
                if (spriteKey != null)
                {
                    ExplosKey = new GameObject();
                    ExplosKey.AddComponent<SpriteRenderer>().sprite = spriteKey;
                    ExplosKey.layer = LayerMask.NameToLayer("Interface");
                    ExplosKey.transform.position = ManagerHog.PGate2Close.transform.position;
                    ExplosKey.transform.parent = ManagerHog.PGate2Close.transform;
                    ExplosKey.transform.localPosition = new Vector3(0, 0, -1);

                    AttachedToMouseObj = AttachedObj;
                    interfaceAttaching.DetachFromCursor(true);
                    AttachedToMouseObj.SetActive(false);
                    ManagerSound.PlaySound("hog_put_key", 2);
                }
                return true;
            }
            else
            {
                interfaceAttaching.ComeBackToInitPosition();
                ManagerSound.PlaySound("hog_put_wrong_key", 2);
                return false;
            }
        }
        else if (object.Equals(ManagerHog.PGate3Close, ObjGate))
        {
            if (AttachedObj.name == "hog_kluch_3")
            {
                spriteKey = Resources.Load(ManagerHog.pathImageKey3, typeof(Sprite)) as Sprite;
                if (spriteKey != null)
                {
                    ExplosKey = new GameObject();
                    ExplosKey.AddComponent<SpriteRenderer>().sprite = spriteKey;
                    ExplosKey.layer = LayerMask.NameToLayer("Interface");

                    ExplosKey.transform.position = ManagerHog.PGate3Close.transform.position;
                    ExplosKey.transform.parent = ManagerHog.PGate3Close.transform;
                    ExplosKey.transform.localPosition = new Vector3(0, 0, -1);

                    AttachedToMouseObj = AttachedObj;
                    interfaceAttaching.DetachFromCursor(true);
                    AttachedToMouseObj.SetActive(false);
                    ManagerSound.PlaySound("hog_put_key", 2);

                }
                return true;
            }
            else
            {
                ManagerSound.PlaySound("hog_put_wrong_key", 2);
                interfaceAttaching.ComeBackToInitPosition();
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Waits one frame, then sets the remembered key's local position to (0, 0, -1), so
    /// AttachedToMouseObj must already be set.
    /// </summary>
    private IEnumerator ChangeLocalPosDelayed()
    {
        yield return null;
        AttachedToMouseObj.transform.localPosition = new Vector3(0, 0, -1);

    }
}
