using UnityEngine;

// Passes on the ends of effects that other scripts wait for: a listener of EventEndCameraShake learns which
// camera has stopped shaking (camera_shake_behav).
public static class ManagerCallBackClass
{
	public static event System.Action<Camera> EventEndCameraShake;

	public static void OnEndCameraShake(Camera cam)
	{
		if (EventEndCameraShake != null)
		{
			EventEndCameraShake(cam);
		}
	}
}
