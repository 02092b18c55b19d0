/*
 * Shows the section number from the assigned Globals object in this object's Text component,
 * rewriting it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SectionCounter : MonoBehaviour {

	public Globals globals;
	public Text text;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		text.text = "Section Number : " + globals.sectionNumber;
	}
}
