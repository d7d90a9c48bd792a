using System.Collections;
using UnityEngine;

// Particle effects of the attack minigame (sc01_ataka_class). Its children are the templates: 0 the dynamite
// explosion, 1 the lightning distortion, 2 the stars that fly to the kill counter. Each call plays a copy of one,
// moves it to its target if it has another, and removes it when its particles are gone.
public class control_destroy_particle_class : MonoBehaviour
{
	const float def_speed_flying_stars = 10f;

	public void ActivateDynamitExplosion(Vector3 pos_v3)
	{
		StartCoroutine(PlayCopyProcess(0, pos_v3, pos_v3));
	}

	public void ActivateLightingDistortion(Vector3 pos_v3)
	{
		if (ManagerGlobaLFunc.PStrCurThrowScenes.useDistortion) StartCoroutine(PlayCopyProcess(1, pos_v3, pos_v3));
	}

	public void ActivateFlyingStars(Vector3 pos_v3, Vector3 targ_pos_v3)
	{
		StartCoroutine(PlayCopyProcess(2, pos_v3, targ_pos_v3));
	}

	private IEnumerator PlayCopyProcess(int numTemplate, Vector3 pos_v3, Vector3 targ_pos_v3)
	{
		GameObject ObjParticle = Instantiate(transform.GetChild(numTemplate).gameObject, pos_v3, Quaternion.identity);
		ObjParticle.SetActive(true);
		ParticleSystem ps = ObjParticle.GetComponentInChildren<ParticleSystem>();
		ps.Play();
		if (pos_v3 != targ_pos_v3)
		{
			while (ObjParticle.transform.position != targ_pos_v3)
			{
				yield return null;
				ObjParticle.transform.position = Vector3.MoveTowards(ObjParticle.transform.position, targ_pos_v3, def_speed_flying_stars * Time.deltaTime);
			}
			ps.Stop();
		}
		do
		{
			yield return null;
		} while (ps.IsAlive());
		Destroy(ObjParticle);
	}
}
