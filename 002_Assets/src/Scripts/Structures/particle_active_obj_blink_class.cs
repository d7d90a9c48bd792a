using UnityEngine;

public class particle_active_obj_blink_class : MonoBehaviour {
	// stopped and hidden in Awake: blink_active_objs_class.OnLevelWasLoaded hides it before a Start, which then waited for the first blink
	void Awake () { ManagerGlobaLFunc.ObjBlinkActObjParticle = this.gameObject; DontDestroyOnLoad(this.gameObject);
		if(this.GetComponent<ParticleSystem>().isPlaying) this.GetComponent<ParticleSystem>().Stop();
		this.gameObject.SetActive(false);
	}
	

}
