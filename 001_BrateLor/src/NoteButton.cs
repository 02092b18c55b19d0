using UnityEngine;
using UnityEngine.EventSystems;
 
public class NoteButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
	public NoteController nc;

	void Start () {
		nc = GameObject.Find ("NoteController").GetComponent<NoteController> ();
	}

	//Do this when the cursor enters the rect area of this selectable UI object.
	public void OnPointerEnter(PointerEventData eventData)
	{
		nc.infoText.SetActive(true);
		nc.ShowInfoText (this.name);
	}

	//Do this when the cursor exits the rect area of this selectable UI object.
	public void OnPointerExit(PointerEventData eventData)
	{
		nc.infoText.SetActive(false);
		nc.HideInfoText ();
 	}
}
