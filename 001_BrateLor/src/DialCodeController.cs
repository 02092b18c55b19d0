/*
 * Checks a four-dial code and, when it matches, puts out a fire. It unlocks an achievement, plays
 * the steam and triumph sounds, removes the fire collider and swaps the material, and it sets
 * killParticles so that FixedUpdate fades the fire effects over the next few seconds.
 */
using UnityEngine;

public class DialCodeController : MonoBehaviour
{
    public bool isComplete;
    public AudioSource fireSound;
    public AudioSource steamSound;
    public MeshRenderer rend;
    public Material onMat;
    public Material offMat;
    public FlickNumber value1;
    public FlickNumber value2;
    public FlickNumber value3;
    public FlickNumber value4;
    public GameObject steam;

    [Header("Answer Number - 7 6 4 4")]
    [Header("")]
    public GameObject fireCollider;

    public ParticleSystem[] particles;
    public Light pointLight;
    public bool killParticles;
    public float timer = 3f;
    public bool pianoMoved;

    // Use this for initialization
    void Start() {

    }

    void FixedUpdate() {
        if (killParticles == true)
        {
            if (timer <= 0f )
            {
                killParticles = false;
            }
            else
            {
                // For timer seconds after the code is solved, each physics step replaces every
                // particle system's emission rate with a value just below zero and lowers the
                // light and the fire sound; over the default 3 s the light loses 6 intensity units
                // and the volume loses 0.3.
                foreach(ParticleSystem p in particles)
                {
                    ParticleSystem.EmissionModule em = p.emission;
                    em.rateOverTime = -0.010000001f * Time.fixedDeltaTime;

                }
                pointLight.intensity -= 2 * Time.fixedDeltaTime;
                fireSound.volume -= .1f * Time.fixedDeltaTime;
                timer -= Time.fixedDeltaTime;
            }

        }
    }

    /// <summary>
    /// Does nothing once isComplete is set, so the achievement, sounds and Destroy run only on the
    /// first matching check.
    /// </summary>
    public void TestComplete()
    {
        if(isComplete == false)
        {
            // The dials must read 7, 6, 4, 4 in order, which matches the answer in the inspector
            // header.
            if(value1.position == 7 && value2.position == 6 && value3.position == 4 && value4.position == 4)
            {
				try
				{
					GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(12);
				}
				catch
				{
					print("Cant find unlocked");
				}
                isComplete = true;
                steamSound.Play();
                steam.SetActive(true);
                pointLight.gameObject.GetComponent<LightFlicker>().enabled = false;
                Destroy(fireCollider);
                rend.material = offMat;
                killParticles = true;
                try
                {
                    GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                }
                catch
                {
                    print("cant find triumph sound");
                }

            }
        }

    }

}
