/*
 * Shows the inventory info text for this button's GameObject name while the pointer is over it,
 * and hides the text when the pointer leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InventoryButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

	public InventoryController ic;

	// Use this for initialization
	void Start () {
		ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
	}

	public void OnPointerEnter(PointerEventData eventData){
		ic.ShowInfoText(gameObject.name);
	}

	public void OnPointerExit(PointerEventData eventData){
		ic.HideInfoText();
	}

}
