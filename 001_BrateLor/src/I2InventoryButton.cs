/*
 * Shows the inventory's info text while the pointer is over this button, passing the GameObject's
 * name, and hides the text when the pointer leaves. Start looks up the inventory controller by
 * name.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class I2InventoryButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	public InventoryController ic;

	// Use this for initialization
	void Start ()
	{
		ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
	}

	#region EventHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		ic.ShowInfoText (gameObject.name);
	}

	public void OnPointerExit (PointerEventData eventData)
	{
		ic.HideInfoText ();
	}
	#endregion
}
