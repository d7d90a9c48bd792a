/*
 * Animates a flow shader by advancing two phase offsets each frame and writing them to one shared
 * renderer material. Start picks the material and checks its shader tag, and Update then drives
 * the shader's offset, phase-length, color and reveal properties. Loop mode keeps cycling. Once
 * mode fades alpha along a curve and stops when the phase wraps.
 */
using UnityEngine;


namespace VacuumShaders.Flow
{
	[AddComponentMenu("VacuumShaders/Flow/FlowController")]
	public class FlowController : MonoBehaviour
	{
		/// <summary>
		/// Start disables this component if the material's shader lacks this tag.
		/// </summary>
		private string flowTag = "FlowTag";

		void Reset()
		{
			speed = 0.1f;
			phaseLength = 0.5f;
			revealDelta = 0;
		}


		public enum FLOW_TYPE
		{
			Loop,
			Once
		}
		[Range(-2f, 2f)]
		[HideInInspector]
		public float speed = 0.1f;


		[Range(0.3f, 10f)]
		[HideInInspector]
		public float phaseLength = 0.5f;

		[HideInInspector]
		public int materialIndex = 0;

		[HideInInspector]
		public FLOW_TYPE flowType = FLOW_TYPE.Loop;

		[HideInInspector]
		public AnimationCurve alphaCurve = AnimationCurve.Linear(0, 1, 1, 1);

		[HideInInspector]
		public bool bAnimateFlowRevealing = false;
		[HideInInspector]
		public AnimationCurve revealCurve = AnimationCurve.Linear(0, -1, 1, 1);

		float revealDelta = 0;
		float revealAmount;
		float revealAmountPrevious;

		[HideInInspector]
		public bool destroyOnEnd = false;



		Material material;
		float delta1;
		float delta2;
		Color color;
		Vector4 flowMapOffset;

		void Start()
		{
			// Because this is the shared material, the property writes in Update reach every
			// renderer using it.
			material = GetComponent<Renderer>().sharedMaterials[materialIndex];

			if (material.GetTag(flowTag, false, "nothing") == "nothing")
			{
				Debug.LogWarning("Flow controller warning: Material index - " + materialIndex + " is not flow shader.", this);
				enabled = false;
				return;
			}

			// Once mode later changes only this cached color's alpha before writing it back.
			color = material.GetColor("_FlowColor");
		}
		void Update()
		{
			if (speed > 0)
			{
				delta1 += Time.deltaTime * speed;

				// The phase resets to exactly 0 rather than wrapping by subtraction, and Once mode
				// treats that 0 as its end signal.
				if (delta1 > phaseLength || delta1 < -phaseLength)
					delta1 = 0;


				if (flowType == FLOW_TYPE.Once)
				{
					if (delta1 == 0)
					{
						if(destroyOnEnd)
						{
							enabled = false;
							Destroy(this.gameObject);
						}
						else
							enabled = false;

						return;
					}

					delta2 = delta1;

					color.a = alphaCurve.Evaluate(delta1);

				}
				else
				{
					// Loop mode keeps the second phase half a cycle ahead. For example, with
					// phaseLength 0.5, a delta1 of 0.4 gives 0.65, which wraps to 0.15.
					delta2 = delta1 + phaseLength * 0.5f;

					if (delta2 > phaseLength)
						delta2 -= phaseLength;
				}
			}
			else
			{
				delta2 += Time.deltaTime * speed;

				if (delta2 > phaseLength || delta2 < -phaseLength)
					delta2 = 0;


				if (flowType == FLOW_TYPE.Once)
				{
					if (delta2 == 0)
					{
						if(destroyOnEnd)
						{
							enabled = false;
							Destroy(this.gameObject);
						}
						else
							enabled = false;
						
						return;
					}

					delta1 = delta2;
					// The alpha curve is sampled on the magnitude of the negative phase.
					float a = delta2 < 0 ? delta2 * -1 : delta2; 

					color.a = alphaCurve.Evaluate(a);
				}
				else
				{
					delta1 = delta2 - phaseLength * 0.5f;

					if (delta1 < -phaseLength)
						delta1 += phaseLength;
				}
			}
	
			flowMapOffset.x = delta1;
			flowMapOffset.y = delta2;
	
			if (flowMapOffset.x < 0)
				flowMapOffset.z = -flowMapOffset.x;
				else
				flowMapOffset.z = flowMapOffset.x;
	
			material.SetVector("_FlowMapOffset", flowMapOffset);
			material.SetFloat("_PhaseLength", phaseLength * 0.5f);


			if (flowType == FLOW_TYPE.Once)
				material.SetColor("_FlowColor", color);
			else
			if(bAnimateFlowRevealing)
			{
				revealDelta += Time.deltaTime;
				revealAmount = revealCurve.Evaluate(revealDelta);

				// _RevealSize is written only when the curve value changes.
				if (revealAmountPrevious != revealAmount)
				{
					revealAmountPrevious = revealAmount;
					material.SetFloat("_RevealSize", revealAmount);
				}
			}
		}
	}
}
