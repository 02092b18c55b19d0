/*
 * A UI hover target. On pointer enter it activates the NoteController's info text and passes its
 * own GameObject name to ShowInfoText. On exit it hides the text and calls HideInfoText.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2NoteButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{ 
    public NoteController nc;

    // Use this for initialization
    void Start ()
    {
       nc = GameObject.Find("NoteController").GetComponent<NoteController>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        nc.infoText.SetActive(true);
        nc.ShowInfoText(gameObject.name);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        nc.infoText.SetActive(false);
        nc.HideInfoText();
    }
}
