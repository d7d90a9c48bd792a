/*
 * Registers this object as ManagerDialog's found-message background, keeps it across scene loads
 * and starts it hidden.
 */
using UnityEngine;

public class bg_msg_found_class : MonoBehaviour {

	void Start()
	{
		ManagerDialog.SetReferenceObjBgMsgFound(this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		this.gameObject.SetActive(false);
	}
}
