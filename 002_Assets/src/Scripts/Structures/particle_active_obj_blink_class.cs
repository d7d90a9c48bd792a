using UnityEngine;

public class particle_active_obj_blink_class : MonoBehaviour {
	void Awake () { ManagerGlobaLFunc.ObjBlinkActObjParticle = this.gameObject; DontDestroyOnLoad(this.gameObject); }

	void Start () {
		DontDestroyOnLoad(this.gameObject);
		if(this.GetComponent<ParticleSystem>().isPlaying) this.GetComponent<ParticleSystem>().Stop();
		this.gameObject.SetActive(false);
	}
	

}
