/*
 * Plays a short water-drop camera effect when the player walks into this trigger. Distortion
 * starts at 45, falls by changeAmount on each fixed step for 1.5 seconds, then rises by the same
 * amount for 1.5 seconds before the filter is turned off.
 */
using UnityEngine;

public class I2WaterEffect : MonoBehaviour
{
    public CameraFilterPack_AAA_WaterDrop waterEffect;
    public bool started = false;
    public int section;
    public float changeAmount = 20;

    public float timer = 1.5f;

    // Use this for initialization
    void Start()
    {

        waterEffect = GameObject.Find("FPSCamera").GetComponent<CameraFilterPack_AAA_WaterDrop>();
    }

    // fixed Update is called once per frame
    void FixedUpdate()
    {

        if (started == true)
        {

            if (section == 1)
            {
                if (timer <= 0)
                {
                    section = 2;
                    timer = 1.5f;
                }
                else
                {
                    // Example at the default 0.02 s step: about 75 steps of 20 take Distortion
                    // from 45 to roughly -1455, and section 2 then climbs back by the same steps,
                    // starting in the same fixed step.
                    waterEffect.Distortion -= changeAmount;
                    timer -= Time.fixedDeltaTime;
                }

            }

            if (section == 2)
            {
                if (timer <= 0)
                {
                    waterEffect.enabled = false;
                    section = 0;
                }
                else {
                    waterEffect.Distortion += changeAmount;
                    timer -= Time.fixedDeltaTime;
                }
            }
            
        }
    }

    void OnTriggerEnter(Collider col)
    {

        if (col.name == "Player")
        {
            section = 1;
            started = true;
            waterEffect.enabled = true;
            waterEffect.Distortion = 45;
        }
    }
}
