// Stands in for Digital Ruby's Procedural Lightning LightningBoltPathScript: a bolt drawn through the objects of
// LightningPath. Nothing is drawn here.
using System.Collections.Generic;
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
	public class LightningBoltPathScript : MonoBehaviour
	{
		public List<GameObject> LightningPath = new List<GameObject>();
	}
}
