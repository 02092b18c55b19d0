using UnityEngine;

public class LetterLightOnOff : MonoBehaviour 
{
	public AudioSource sound;									//add audio source for success sound
	
	public GameObject player;									//get reference to player
	
	public Color onColor;										//color for on
	public Color offColor;										//color for off

	public LetterLightController llc;							//get reference to letter controller script
	public bool canPressE = false;								//let player press E to trigger
	
	public int value;											//what letter this light is
	public bool isOn = false;									//is this letter on
	public float waitTime = 0.6f;								//wait time to trigger new action, don't want lights to go on and off right way 
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		//if puzzle is not complete and you are allowed to click and you press the mouse button and you are not over any other button and the distance is good
		if(llc.isComplete == false && canPressE == true && Input.GetButtonDown("Fire1") &&  
		UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() == false && 
		Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.4f)
		{
			if(isOn == false)															//if the light is not on
			{
				sound.Play();															//play on sound
				isOn = true;															//set is on to true
				gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor", onColor);	//set light color to on color
				gameObject.GetComponent<Renderer>().material.color = onColor;						//set material color to on color
				DynamicGI.UpdateMaterials(gameObject.GetComponent<Renderer>());						//update materials
				DynamicGI.UpdateEnvironment();														//update environment
				llc.Activate(value);													//call activate function, pass in value	
				llc.TestComplete();														//see if puzzle is complete	
			}	
			else																		//if the light is on already
			{
				sound.Play();															//play off sound
				isOn = false;															//set is on to false
				gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor", offColor);	//set light color to off color
				gameObject.GetComponent<Renderer>().material.color = offColor;						//set material color to off color
				DynamicGI.UpdateMaterials(gameObject.GetComponent<Renderer>());						//update materials
				llc.Deactivate(value);													//call deactivate, pass in value	
				llc.TestComplete();														//see if puzzle is complete		
			}
		}
	}
	
	void OnMouseOver()
	{
		//if you are not over a button and the distance is good
		if(UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() == false && 
		Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5f)
		{
			canPressE = true;														//ok to click
		}
	}
	
	void OnMouseExit()
	{
		//if you are not over a button and the distance is good
		if(UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() == false && 
		(canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5f))
		{
			canPressE = false;														//you can't click
		}
	}
}
