/*
 * Shows a sequence of splash logos stretched to fill the main camera's orthographic view. When a
 * logo finishes, or on a click at least 0.09 seconds after the last one, it loads sprite "logo"
 * plus the current index from Resources, rescales the object, swaps the sprite and restarts the
 * show animation. When no sprite is found for the next index, it loads the "persist" scene once,
 * with "main_menu" as the destination.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SplashScreen : MonoBehaviour {
    [HideInInspector]
    public bool b_wait_while_bomb_distort;

	byte IndexSplash;
	Animator animctrl;
    private float TimeMDownFireOnce;
	Sprite texture;
	bool F_loading_persist_scene;
	
	// Use this for initialization
	void Start() {
        float widthObj;
        float heightObj;
        float orthoSize;
        Vector3 scale;
        BoxCollider2D plBoxCollider;

        Debug.Log("in Start width =" + Screen.width + " height = " + Screen.height);
        widthObj = GetComponent<Renderer>().bounds.size.x;
        heightObj = GetComponent<Renderer>().bounds.size.y;
        orthoSize = Camera.main.orthographicSize;
        scale = transform.localScale;
        // The visible width is 2·aspect·orthoSize. With orthoSize 5 and aspect 1.6 that is 16, so
        // a sprite 8 units wide at scale 1 gets scale.x 2.
        scale.x = 2.0f * Camera.main.aspect * orthoSize / widthObj * transform.localScale.x;
        scale.y = 2.0f * orthoSize / heightObj * transform.localScale.y;
        transform.localScale = scale;
        plBoxCollider = gameObject.GetComponent<BoxCollider2D>();
        Debug.Log("in Start coll2d.size = "+ plBoxCollider.size);
        // The collider is sized from the renderer bounds after rescaling, so it covers the whole
        // screen.
        plBoxCollider.size = new Vector2(GetComponent<Renderer>().bounds.size.x, GetComponent<Renderer>().bounds.size.y);
        Debug.Log("in Start after coll2d.size = " + plBoxCollider.size);

        // The first sprite loaded is "logo2"; the logo shown at start is whatever sprite the
        // object already has.
        IndexSplash = 2;
		animctrl = GetComponent<Animator>();
		animctrl.SetTrigger("F_start_show_logo");

        TimeMDownFireOnce = Time.time;
        ManagerGlobaLFunc.FormSavePath ();

        b_wait_while_bomb_distort = true;
	}

	void OnEndShowLogo() {
		StartCoroutine(AnalysChangeLogo());
	}

	IEnumerator AnalysChangeLogo() {
		yield return new WaitForEndOfFrame();
		
		string path = "Images/SplashScreen/logo" + IndexSplash.ToString();
		texture = Resources.Load(path, typeof(Sprite)) as Sprite;
        if (texture != null) {
            Debug.Log("Texturewidth = " + texture.bounds.extents.x + " Textureheight = " + texture.bounds.extents.y);
            float widthObj = GetComponent<Renderer>().bounds.size.x;
            float heightObj = GetComponent<Renderer>().bounds.size.y;
            float orthoSize = Camera.main.orthographicSize;
            Vector3 scale = transform.localScale;
            // The bounds measured here still belong to the old sprite, because the new one is
            // assigned only after rescaling.
            scale.x = 2.0f * Camera.main.aspect * orthoSize / widthObj * transform.localScale.x;
            scale.y = 2.0f * orthoSize / heightObj * transform.localScale.y;
            transform.localScale = scale;

            IndexSplash++;

            GetComponent<SpriteRenderer>().sprite = texture;
            animctrl.SetTrigger("F_start_show_logo");
            // Keeps the new sprite hidden for three frames after the show trigger is set.
            GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            GetComponent<SpriteRenderer>().enabled = true;
        } else {
            LoadMainMenuAfterSplash();
        }
    }

    void OnMouseDown() {
        if (TimeMDownFireOnce + 0.09 < Time.time) {
            Debug.Log("in OnMouseDown");
            OnEndShowLogo();
            TimeMDownFireOnce = Time.time;
        }
    }

    void LoadMainMenuAfterSplash() {
        Debug.Log("in LoadMainMenuAfterSplash");
        // Repeated clicks or logo ends after the last logo start the scene load only once.
        if (!F_loading_persist_scene) {
            F_loading_persist_scene = true;
            ManagerGlobaLFunc.LoadPersistScene("persist", "main_menu");
        }
    }
}
