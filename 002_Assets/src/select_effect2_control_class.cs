using UnityEngine;

// The "rocket" of control_effect_clearit8_class.ActivateSelectEffect2: flies to its target at its speed, there shows
// its hit effect (removed by the effect controller when its particles are gone) and disappears.
public class select_effect2_control_class : MonoBehaviour
{
	public Vector3 targ_pos_v3;
	public float def_fly_speed;
	public control_effect_clearit8_class Pcontrol_effect_clearit8_class;
	public GameObject ObjParticleHit;

	void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, targ_pos_v3, def_fly_speed * Time.deltaTime);
		if (transform.position == targ_pos_v3)
		{
			ObjParticleHit.SetActive(true);
			Pcontrol_effect_clearit8_class.OnStartSelectHit(ObjParticleHit);
			Destroy(gameObject);
		}
	}
}
