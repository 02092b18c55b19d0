/*
 * Checks a four-dial code and, when it is right, puts out a fire. TestComplete reads the dials,
 * and FixedUpdate then fades the fire out.
 */
using UnityEngine;

public class I2DialCodeController : MonoBehaviour {

	[Header("Answer Number - 7 6 4 4")]
	[Header("")]
	
	public GameObject fireCollider;
	public bool isComplete;
	public AudioSource fireSound;
	public AudioSource steamSound;
	public MeshRenderer rend;
	public Material onMat;
	public Material offMat;
	
	public I2FlickNumber value1;
	public I2FlickNumber value2;
	public I2FlickNumber value3;
	public I2FlickNumber value4;
	
	public GameObject steam;
	public ParticleSystem[] particles;
	public Light pointLight;
	
	public bool killParticles;
	
	public bool pianoMoved;
	
	public float timer = 3f;
	void Start () {
	
	}
	
	void FixedUpdate () {
		if(killParticles)
		{
			if(timer <= 0)
			{
				killParticles = false;
			}
			else
			{
				foreach(ParticleSystem p in particles)
				{
					ParticleSystem.EmissionModule em = p.emission;
					// The emission rate is rewritten on every fixed step while the fade lasts.
					em.rateOverTime = -0.01f * Time.fixedDeltaTime;
				}
				
				// Over the default 3 seconds the light loses 2 per second, 6 in all, and the fire
				// volume drops 0.1 per second, 0.3 in all.
				pointLight.intensity -= 2f * Time.fixedDeltaTime;
				fireSound.volume -= 0.1f * Time.fixedDeltaTime;
				timer -= Time.fixedDeltaTime;
			}
		}
	}
	
	public void TestComplete()
	{
		// The isComplete guard makes the success steps run once, even if the dials are checked
		// again.
		if(isComplete == false && value1.position == 7 && value2.position == 6 && value3.position == 4 && value4.position == 4)
		{
			try
		{	
			// If no Unlocker is found, the catch only prints, and completion goes on.
			GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(12);
		}catch{
		print("Cant find unlocked");}
			isComplete = true;
			
			steamSound.Play();
			
			steam.SetActive(true);
			
			pointLight.gameObject.GetComponent<LightFlicker>().enabled = false;
			Destroy(fireCollider);
			
			rend.material = offMat;
			
			killParticles = true;
			
			try{
					GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
					   }catch{
			               print("cant find triumph sound");}
		}
	}
}
