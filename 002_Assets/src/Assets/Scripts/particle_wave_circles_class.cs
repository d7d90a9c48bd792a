using UnityEngine;

// The circle waves around the last chosen element while a bomb is being built (sc01_control_class):
// played at that element, larger for a larger bomb.
public class particle_wave_circles_class : MonoBehaviour
{
	public enum EnSize
	{
		small_size,
		middle_size,
		big_size
	}

	public void StartPlay(EnSize size, Vector3 pos_v3)
	{
		transform.position = pos_v3;
		transform.localScale = Vector3.one * (1f + 0.5f * (int)size);
		GetComponentInChildren<ParticleSystem>().Play();
	}

	public void StopPlay()
	{
		GetComponentInChildren<ParticleSystem>().Stop();
	}
}
