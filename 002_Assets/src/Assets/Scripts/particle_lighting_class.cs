using UnityEngine;

// The crossed lightning over the field while a line bomb is being built (sc01_control_class): child 0 is the
// horizontal line, child 1 the vertical one, each played at the centre it is given.
public class particle_lighting_class : MonoBehaviour
{
	public void StartPlay(Vector3 pos_hor_v3, Vector3 pos_ver_v3)
	{
		PlayLine(transform.GetChild(0), pos_hor_v3);
		PlayLine(transform.GetChild(1), pos_ver_v3);
	}

	public void StopPlay()
	{
		foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
		{
			ps.Stop();
		}
	}

	private void PlayLine(Transform line, Vector3 pos_v3)
	{
		line.position = pos_v3;
		line.GetComponentInChildren<ParticleSystem>().Play();
	}
}
