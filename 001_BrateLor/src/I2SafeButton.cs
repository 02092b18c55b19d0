/*
 * Lets the player enter one digit into a safe. While the mouse hovers within 2.1 units, canPressE
 * is armed. A later Fire1 press within 2.0 units then sends value to safe.NumberPressed, unless
 * the safe is already complete.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2SafeButton : MonoBehaviour {

	public I2Safe safe;
	public int value;
	GameObject player;

	public bool canPressE;

	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		
	}
	
	// Update is called once per frame
	void Update () {		 
		// Distance is checked again here because canPressE stays true while the cursor remains
		// over the button, even if the player has walked away.
		if(canPressE && Input.GetButtonDown("Fire1") && (!EventSystem.current.IsPointerOverGameObject()) && (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f) && !safe.isComplete){
			safe.NumberPressed(value);
		}
	}

	void OnMouseOver(){
		if ((!EventSystem.current.IsPointerOverGameObject()) && (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)){
			canPressE = true;
		}
	}

	void OnMouseExit(){
		canPressE = false;
	}
}
