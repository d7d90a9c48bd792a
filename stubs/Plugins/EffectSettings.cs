// Stands in for the EffectSettings component of the effects pack: a projectile effect that flies to Target at
// MoveSpeed and, arriving, hits it: the target and the objects it belongs to get OnParticleCollision with the effect.
using UnityEngine;

public class EffectSettings : MonoBehaviour
{
	public GameObject Target;
	public float MoveSpeed;
	public float MoveDistance;

	void Update()
	{
		if (Target == null) return;
		transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, MoveSpeed * Time.deltaTime);
		if (transform.position == Target.transform.position)
		{
			for (Transform tr = Target.transform; tr != null; tr = tr.parent)
			{
				tr.gameObject.SendMessage("OnParticleCollision", gameObject, SendMessageOptions.DontRequireReceiver);
			}
			Target = null;
		}
	}
}
