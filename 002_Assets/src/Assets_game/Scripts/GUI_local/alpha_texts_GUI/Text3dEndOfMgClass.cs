/*
 * Reveals the ManagerDialog.BufEndOfMgWithEffect pieces one at a time on a TextMesh, fading each
 * new piece's alpha in over timeShowNextLetter_exel seconds. Meanwhile it moves the
 * moving-particle object toward a target each frame. Once every piece is shown, it stops that
 * particle and may turn on the frame particle. After wait_show_time_exel it starts the closing
 * animations. OnEndScaleClosing hides and resets the text, then passes the tag name, or the final
 * text if no tag is set, to ManagerGlobaLFunc.
 */
using UnityEngine;
using System.Collections;

public class Text3dEndOfMgClass : MonoBehaviour 
{
	private string data_string;
	private TextMesh tMeshText;
	private float lastShowTime = 0;

	private int curCountShowing = 0;  

	/// <summary>
	/// The alpha byte is appended as two hex digits, and the closing "&gt;" after it.
	/// </summary>
	private readonly string c_color = "<color=#6DFF86";

	private float speed_move_particle;
	private Vector3 target_move_particle_pos;

	private Animator spAnim;


	private void Start()
	{ 
		DontDestroyOnLoad(gameObject);
		ManagerDialog.SetReferenceText3dEndOfMg(gameObject);
		tMeshText = gameObject.GetComponent<TextMesh>();
		gameObject.SetActive(false);
		spAnim = gameObject.GetComponent<Animator>();
		
	}


	/// <summary>
	/// BufEndOfMgWithEffect must hold at least one piece. Any running reveal is stopped and the
	/// count restarts at one piece.
	/// </summary>
	public void StartShowEndOfMg( float speed_partic, Vector3 target_particle_pos)
	{ 
		curCountShowing = 1;
		data_string = "<b><i>" + ManagerDialog.BufEndOfMgWithEffect[0] + "</i></b>";
		tMeshText.text = data_string;  

		StopAllCoroutines();

		lastShowTime = Time.time;
		speed_move_particle = speed_partic;
		target_move_particle_pos = target_particle_pos;
		StartCoroutine(ShowEndOfMgProcess());
	}


	private IEnumerator ShowEndOfMgProcess()
	{ 
		while(true)
		{
			// When a step's time has passed, pieces before curCountShowing are drawn fully opaque.
			// If more remain, the next piece is added at alpha 00 and the count rises. With three
			// pieces, the count goes 1, 2, 3, and the step after reaching 3 ends the loop.
			if( lastShowTime + ManagerDialog.timeShowNextLetter_exel <= Time.time)
			{
				data_string = string.Empty;
				lastShowTime = Time.time;
				int i;
				for (i = 0; i < curCountShowing; i++) 
				{
					data_string += ManagerDialog.BufEndOfMgWithEffect[i];
				}

				if(curCountShowing < ManagerDialog.BufEndOfMgWithEffect.Length)
				{
					curCountShowing++;
					string cur_col = c_color + "00>";
					data_string += ( cur_col + ManagerDialog.BufEndOfMgWithEffect[i] + "</color>");
					data_string = "<b><i>"+data_string+"</i></b>";
					tMeshText.text = data_string;  
				}
				else
				{ 
					data_string = "<b><i>"+data_string+"</i></b>";
					tMeshText.text = data_string; 

					Invoke("EndWaitShow", ManagerDialog.wait_show_time_exel);
					ManagerDialog.PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>().Stop();

					if(ManagerDialog.b_show_blink_stars_exel)
					{
						ManagerDialog.PParticleFrameEndOfMgObj.SetActive(true);				
					}
					// Leaving here skips the particle move below, so the particle stops moving on
					// the final step.
					break;
				}
			}
			else
			{ 
				data_string = string.Empty;

				int i;
				for (i = 0; i < curCountShowing-1; i++) 
				{
					data_string += ManagerDialog.BufEndOfMgWithEffect[i];
				}
				
				// Alpha grows with time elapsed in the step. For example, a 0.1 s step after 0.05
				// s gives 0.5*255 = 127, written "7f". This branch runs only while elapsed time is
				// below the step, so the value stays in 00..fe.
				string cur_col = ((int) ( (Time.time-lastShowTime) / ManagerDialog.timeShowNextLetter_exel *255 ) ).ToString("x2");
				cur_col = c_color + cur_col + ">";


				data_string += ( cur_col + ManagerDialog.BufEndOfMgWithEffect[i] + "</color>");
				data_string = "<b><i>"+data_string+"</i></b>";
				tMeshText.text = data_string;  
			}

			ManagerDialog.PParticleMoveEndOfMgObj.transform.position = Vector3.MoveTowards( ManagerDialog.PParticleMoveEndOfMgObj.transform.position, 
			                                                                                target_move_particle_pos,
			                                                                                Time.deltaTime*speed_move_particle);
			yield return null; 
		}
	}


	/// <summary>
	/// Runs once, through Invoke, after the full text has stayed for wait_show_time_exel.
	/// </summary>
	private void EndWaitShow()
	{ 		
		ManagerDialog.PParticleMoveEndOfMgObj.SetActive(false);
		ManagerDialog.PParticleFrameEndOfMgObj.GetComponent<ParticleSystem>().Stop();

		spAnim.SetTrigger("F_start_scale_close");  

		ManagerDialog.PFrameEndOfMgObj.GetComponent<Animator>().SetTrigger("F_start_disappear");  
	}


	private void OnEndScaleClosing()
	{ 
		StartCoroutine(DelayedDisabling());
	}

	/// <summary>
	/// The renderer goes off at once, while deactivation waits two frames. localScale returns to
	/// one because the closing animation changed it.
	/// </summary>
	private IEnumerator DelayedDisabling()
	{ 
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		yield return null;
		yield return null;
		
		gameObject.SetActive(false);
		transform.localScale = Vector3.one;
		
		ManagerDialog.PParticleFrameEndOfMgObj.SetActive(false);
		
		if(string.IsNullOrEmpty(ManagerDialog.tagNameShowEndOfMg))
		{
			ManagerGlobaLFunc.OnEndShowEndOfMgHandler( tMeshText.text);
		}
		else
		{ 
			ManagerGlobaLFunc.OnEndShowEndOfMgHandler( ManagerDialog.tagNameShowEndOfMg);
		}
	}
}
