using UnityEngine;


public class ask_double_set_class : MonoBehaviour {
	
	public Camera CamParticle;

	public BoxCollider2D collPhyMiddleBound;
	public BoxCollider2D collPhyBottomBound;
	public BoxCollider2D collPhyMiddleBoundDouble;

	//sets are into double game prefab
	public double_game_set_class Pdouble_game_set_class;

	//for plane of effect center
	Plane PPlaneEff;
	
	//---------------------------
	void Start () 
	{
		//Init object references for window set money
		ManagerDialog.SetReferenceObjDoubleGameControl(this.gameObject);
		
		//Init and prefabricate for effect center(with coefficient Z)
		this.PPlaneEff = new Plane(Vector3.forward, new Vector3(0,0,0));
	}//---------------------------
	
	//for ortographic(2d camrera) positions convert to perspective isometric(3d camera):l
	public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
	{
		// Goes through screen space: the point's pixel under Camera.main is cast as a ray from
		// CamParticle onto the plane z = z_persp_pos.
		Vector3 screen_pos_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);
		 		
		float f_dist;
		Ray ray = this.CamParticle.ScreenPointToRay(screen_pos_v3);
		// The plane is reset on each call, so only the requested z decides the result.
		PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0,0,z_persp_pos));// set true z(center) for effect plane
		PPlaneEff.Raycast (ray, out f_dist);
		screen_pos_v3 = ray.GetPoint (f_dist);
		
		return screen_pos_v3;
	}//---------------------------

	//Update is called once per frame
	void Update () 
	{

	}//---------------------------
	
}
