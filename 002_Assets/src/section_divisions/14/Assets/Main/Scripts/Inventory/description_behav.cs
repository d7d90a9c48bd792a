using UnityEngine;

// Description of an inventory item: shown as a title (ManagerDialog.ShowTitleWithEffect) while the mouse is over
// the item and the item is not being carried.
public class description_behav : MonoBehaviour
{
	private string textDescription;
	private IMouseAttaching PMouseAttaching;
	private bool b_title_active;

	public void InitDescription()
	{
		textDescription = string.Empty;
		PMouseAttaching = GetComponent<IMouseAttaching>();
	}

	public void SetText(string text)
	{
		textDescription = text;
	}

	void OnMouseEnter()
	{
		if (!string.IsNullOrEmpty(textDescription) && !PMouseAttaching.IsAttachedToCursor())
		{
			b_title_active = true;
			Vector3 pos_v3 = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
			ManagerDialog.ShowTitleWithEffect(textDescription, string.Empty, pos_v3, "Interface");
		}
	}

	void OnMouseExit()
	{
		if (b_title_active)
		{
			b_title_active = false;
			ManagerDialog.CloseTitleWithEffect();
		}
	}

	void OnMouseDown()
	{
		OnMouseExit();
	}
}
