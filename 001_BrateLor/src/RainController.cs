using UnityEngine;

public class RainController : MonoBehaviour
{
	public AudioSource rainSound;								//get rain sound
	
	public CameraFilterPack_Atmosphere_Rain_Pro_3D rain;		//reference to rain script
	public bool insideBuilding = false;							//inside or outside
	
	public bool rainOn = false;									//is rain on
	public float rainMax = 0.8f;								//max rain volume
	public float rainMaxVolume = 0.3f;							//max rain sound volume
	
	// Use this for initialization
	void Start ()
	{
		rain = gameObject.GetComponent<CameraFilterPack_Atmosphere_Rain_Pro_3D>();	//get reference to rain script

		if(rainOn == false)										//if rain should not be on
		{
			rainSound.volume = 0;								//make volume 0
		}
	}
	
	void FixedUpdate()
	{
		if(rainOn)											//if rain should be on
		{
			rain.enabled = true;							//enable rain script

			rain.Fade += 0.002f;							//fade in rain effect
			if(rain.Fade >= rainMax)						//if rain reaches max
			{
				rain.Fade = rainMax;						//set to 0.8f / max
			}
			
			rainSound.volume += 0.003f;						//increase rain sound volume
			if(rainSound.volume > rainMaxVolume)			//if reaches max
			{
				rainSound.volume = rainMaxVolume;			//set to 0.3f / max
			}
		}
		
		if(rainOn == false)									//if should not be on
		{
			rain.Fade -= 0.01f;								//fade out rain effect
			if(rain.Fade <= 0f)								//if it reaches zero / off
			{
				rain.Fade = 0f;								//set to zero
				rain.enabled = false;						//disable rain script
			}
			
			rainSound.volume -= 0.003f;						//decrease rain volume
			if(rainSound.volume < 0)						//if reaches zero / off
			{
				rainSound.volume = 0;						//set to zero
			}
		}
	}
	
	public void ToggleRain(bool isOn)						//toggle rain on/off
	{
		if(isOn == true)									//rain is on
		{
			rainOn = true;									//rain is on
		}
		
		if(isOn == false)									//rain is off
		{
			rainOn = false;									//rain is off
		}
	}
}
