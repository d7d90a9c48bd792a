// Stands in for Camera Filter Pack's CameraFilterPack_FX_Spot image effect: a spot of light on a dark screen whose
// radius scripts set through the static ChangeRadius. Nothing is drawn here.
using UnityEngine;

public class CameraFilterPack_FX_Spot : MonoBehaviour
{
	public static float ChangeRadius;
}
