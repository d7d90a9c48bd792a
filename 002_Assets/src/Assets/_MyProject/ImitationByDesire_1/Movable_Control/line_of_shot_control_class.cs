using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One part of a shot line. Its particle collisions decide whether a ball is knocked out, the
/// target is hit, or the line stops at a wall.
/// </summary>
public class line_of_shot_control_class : MonoBehaviour 
{
	[HideInInspector]
	public GameObject ObjHitLineOfShotTemplate;
	[HideInInspector]
	public bool b_i_am_last;
	[HideInInspector]
	public int index_lineshot;
	[HideInInspector]
	public line_control_of_shot_control_class Pline_control_of_shot_control_class;
	[HideInInspector]
	public Vector3 direction_move_v3;
	[HideInInspector]
	public Vector3 world_ortho_pos_v3;
	[HideInInspector]
	public GameObject objTarget;
	[HideInInspector]
	public List<GameObject> ListOfAllParts;
	[HideInInspector]
	public control_effect_clearit8_class Pcontrol_effect_clearit8_class;
	[HideInInspector]
	public bool b_first_kill_last;
	[HideInInspector]
	public bool b_kill_target;


	private bool b_delete_all_paricles;
	/// <summary>
	/// A part kept after a hit destroys itself 5 seconds later unless Update is busy removing the
	/// whole line.
	/// </summary>
	private float death_time = 5.0f;

	void Start () 
	{
		
	}


	void OnParticleCollision(GameObject other) 
	{
		GameObject ObjHit;
		Vector3 pos_world_ortho_hit_v3 = Vector3.zero;
		bool b_kill_me = false;

		//Если это часть линии подобрана и находится юнутри игровой области
		if ( other.name.Contains("3d_element") == true )
		{
			if(direction_move_v3.x != 0 ) //Отклонение от оси Y - часть столкнулась с объектом горизонтально пришедший на линию
			{
				// world_ortho_pos_v3 is the line's start point. A ball counts if it is within 0.2
				// across the line and no more than 0.1 behind the start. Example: moving +x from
				// x=2, a ball at x=1.95 counts (-0.05 > -0.1), but one at x=1.85 does not.
				if( Mathf.Abs( world_ortho_pos_v3.y - other.transform.position.y ) < 0.2f )
				{
					if(direction_move_v3.x > 0)
					{
						if( (other.transform.position.x - world_ortho_pos_v3.x) > (-0.1f) )
						{
							// param gives the fall-out direction: 3 for +x, 4 for -x, 1 for +y, 2
							// for -y.
							pos_world_ortho_hit_v3 = AnalysReactionOnCollision(other.transform.parent.gameObject, out b_kill_me, 3);
						}
					}else
					{
						if( (world_ortho_pos_v3.x - other.transform.position.x) > (-0.1f) )
						{
							pos_world_ortho_hit_v3 = AnalysReactionOnCollision(other.transform.parent.gameObject, out b_kill_me, 4);
						}
					}
				}


				// A ball this part did not take moves to Add2_Main and is recorded. That keeps
				// later parts of this line from reacting to it until OnLastLineShotArrived
				// restores it.
				if(b_kill_me == false) //Часть могла быть вертикально отклонена об объект, с которым произошло столкновение, то сделать этот объект не в состоянии повлиять на этот выстрел
				{
					if(other.layer == LayerMask.NameToLayer("Add_Main"))
					{
						other.layer = LayerMask.NameToLayer("Add2_Main");
						Pline_control_of_shot_control_class.AddToIgnoreItems(other);
					}
				}
			}else	//Вертикальное столкновение 
			{
				if( Mathf.Abs( world_ortho_pos_v3.x - other.transform.position.x ) < 0.2f )
				{
					if(direction_move_v3.y > 0)
					{
						if( (other.transform.position.y - world_ortho_pos_v3.y) > (-0.1f) )
						{
							pos_world_ortho_hit_v3 = AnalysReactionOnCollision(other.transform.parent.gameObject, out b_kill_me, 1);
						}
					}else
					{
						if( (world_ortho_pos_v3.y - other.transform.position.y) > (-0.1f) )
						{
							pos_world_ortho_hit_v3 = AnalysReactionOnCollision(other.transform.parent.gameObject, out b_kill_me, 2);
						}
					}
				}
			}


			if(b_kill_me == false) //Часть могла быть горизонтально отклонена об объект, с которым произошло столкновение, то сделать этот объект не в состоянии повлиять на этот выстрел
			{
				if(other.layer == LayerMask.NameToLayer("Add_Main"))
				{
					other.layer = LayerMask.NameToLayer("Add2_Main");
					Pline_control_of_shot_control_class.AddToIgnoreItems(other);
				}
			}
		}else//граница мира - стена. 
		{
			if(other.name.Contains("granica") == true)
			{
				// The hit point snaps onto the wall: y for up/down walls, x for all others.
				pos_world_ortho_hit_v3 = this.transform.position;


				if(other.name.Contains("up") == true || other.name.Contains("down") == true)
				{
					pos_world_ortho_hit_v3.y = other.transform.position.y;
				}else
				{
					pos_world_ortho_hit_v3.x = other.transform.position.x;
				}


				if (b_first_kill_last == true)	//Если первая часть, но она же последняя - то сработало завершение, фигура идет до упора, пока не столкнется с объектом или не упрется в стену
				{
					b_delete_all_paricles = true;
					b_kill_me = true;

					pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(pos_world_ortho_hit_v3, ObjHitLineOfShotTemplate.transform.position.z);
					control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );

					Pline_control_of_shot_control_class.OnLastLineShotArrived();
				}else
				{
					pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(pos_world_ortho_hit_v3, ObjHitLineOfShotTemplate.transform.position.z);

					Pline_control_of_shot_control_class.OnGranicaLineOfShot();
					b_kill_me = true;

					if (b_i_am_last == true) //Если последняя, последний раз повлиял и уперся в стену или в объект. Сработало завершение
					{
						control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );

						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}
				}
			}
		}


		// A collision that produced no hit destroys this part at once. A part that hit stays alive
		// until death_time runs out or the whole line is removed.
		if(b_kill_me == true)
		{
			ObjHit = Instantiate(ObjHitLineOfShotTemplate, pos_world_ortho_hit_v3, Quaternion.identity) as GameObject;
			ObjHit.SetActive(true);

			Pcontrol_effect_clearit8_class.OnHitStartLineOfShot( ObjHit );

		}else
		{
			Destroy(this.gameObject);
		}
	}


	//Обработать столкновение и вернуть world_ortho_pos_v3 место столкновения и flag отменяет дальнейшие действия
	private Vector3 AnalysReactionOnCollision(GameObject obj_collis_other, out bool b_activate_hit, int param)
	{
		Vector3 pos_world_ortho_hit_v3 = Vector3.zero;
		b_activate_hit = false;

		if(objTarget != null)
		{
			if(objTarget.Equals(obj_collis_other) == false) //Это не объект цели. Объект не должен больше влиять на выстрелы
			{
				// A copy of the ball plays the fall-out in direction param. The original ball is
				// reported through EventItemDestroyedByShot.
				GameObject objFallDown = Instantiate(obj_collis_other);
				physics_ball_control_class fall_class = objFallDown.GetComponent<physics_ball_control_class>();

				if(fall_class != null)
				{
					fall_class.JumpOutFromFieldAndDie(param);
				}
				b_activate_hit = true;

				pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
				control_effect_clearit8_class.EventItemDestroyedByShot.Invoke( obj_collis_other );
			}else //Это цель. Она может не попасть в выстрел
			{
				if (b_kill_target == true)
				{
					// The first part takes the target and ends the whole line at once. No last
					// part is needed.
					if (b_first_kill_last == true) //Если первая часть столкнется c целью правого типа, то она должна перейти полностью к объекту, запуск последней части и так бессмысленен.
					{
						GameObject objFallDown = Instantiate(obj_collis_other);
						physics_ball_control_class fall_class = objFallDown.GetComponent<physics_ball_control_class>();

						if(fall_class != null)
						{
							fall_class.JumpOutFromFieldAndDie(param);
						}


						b_delete_all_paricles = true;
						b_activate_hit = true;

						pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventItemDestroyedByShot.Invoke( obj_collis_other );

						control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );
						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}else
					{
						//Если цель задета первой частью, она должна улететь. Обнаружение столкновения последней частью войдет в то, что строчкой выше 
						if (b_i_am_last == true) //Если последняя, последний раз повлиял, cработало завершение
						{
							GameObject objFallDown = Instantiate(obj_collis_other);
							physics_ball_control_class fall_class = objFallDown.GetComponent<physics_ball_control_class>();

							if(fall_class != null)
							{
								fall_class.JumpOutFromFieldAndDie(param);
							}
							b_activate_hit = true;

							pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
							control_effect_clearit8_class.EventItemDestroyedByShot.Invoke( obj_collis_other );
							control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );

							Pline_control_of_shot_control_class.OnLastLineShotArrived();
						}else
						{
							//Если первая часть или не последняя. Произошло столкновение, уведомить корпусную, что столкновение произошло и запустить анимацию 
							Pline_control_of_shot_control_class.OnGranicaLineOfShot();

							b_activate_hit = true;
							pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
						}
					}
				}else
				{
					if (b_first_kill_last == true)	//Если первая часть и в тоже время последняя - то сработало завершение
					{
						b_delete_all_paricles = true;

						b_activate_hit = true;
						pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );

						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}else if (b_i_am_last == true)	//Если последняя часть, которая смогла задеть
					{
						//Значить сработало завершение, на последней силе попали в цель, как и хотели
						b_activate_hit = true;
						pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );

						Pline_control_of_shot_control_class.OnLastLineShotArrived();

					}else //Но может быть столкновение всё таки было с объектом, а не последней частью. Снова не последняя часть, так что ничего не произошло. Оповестить корпусную линию выстрела,
					{
						//что они не последняя часть и столкнулась с целью, так что все остальные после неё должны игнорить эту цель. Запустить объект эф-та в сцену
						Pline_control_of_shot_control_class.OnGranicaLineOfShot();
						b_activate_hit = true;
						pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
					}
				}
			}
		}else
		{
			GameObject objFallDown = Instantiate(obj_collis_other);
			physics_ball_control_class fall_class = objFallDown.GetComponent<physics_ball_control_class>();

			if(fall_class != null)
			{
				fall_class.JumpOutFromFieldAndDie(param);
			}
			b_activate_hit = true;

			pos_world_ortho_hit_v3 = control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position, ObjHitLineOfShotTemplate.transform.position.z);
			control_effect_clearit8_class.EventItemDestroyedByShot.Invoke( obj_collis_other );
		}

		return pos_world_ortho_hit_v3;
	}

	void Update() 
	{
		// Deleting the line destroys every part in the shared list, this one included. The list
		// handed to RemoveListOfPartAnyLine is already empty.
		if(b_delete_all_paricles == true)
		{
			control_effect_clearit8_class.EventLastShotFly.Invoke( index_lineshot );


			while( ListOfAllParts.Count != 0 )
			{
				GameObject gPart = ListOfAllParts[0];
				ListOfAllParts.RemoveAt(0);

				Destroy(gPart);
			}

			Pcontrol_effect_clearit8_class.RemoveListOfPartAnyLine(ListOfAllParts);
			b_delete_all_paricles = false;
		}else
		{
			death_time -= Time.deltaTime;
			if(death_time <= 0.0f)
			{
				Destroy(this.gameObject);
			}
		}
	}
}
