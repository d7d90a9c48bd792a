using UnityEngine;

// This script attached to Text field, which indicated value in double (working obj)
public class value_in_double_class : MonoBehaviour 
{
	/// <summary>
	/// Awake runs before Start, so the money manager gets this field before Start methods run.
	/// </summary>
	void Awake()
	{
		ManagerMoneyControl.SetReferenceMoneyFieldInDoubleObj(this.gameObject);
	}
}
