/*
 * Plays a water-drop camera effect when the player enters this trigger. Distortion starts at 45
 * and falls by changeAmount every fixed step for 1.5 seconds. It then rises by the same amount for
 * 1.5 seconds, and the filter is switched off.
 */
using UnityEngine;

public class WaterEffect : MonoBehaviour
{
    public CameraFilterPack_AAA_WaterDrop waterEffect;

    public bool started;

    public int section;

    public float changeAmount = 20;

    public float timer = 1.5f;

    // Use this for initialization
    private void Start()
    {
        waterEffect = GameObject.Find("FPSCamera").GetComponent<CameraFilterPack_AAA_WaterDrop>();
    }

    private void FixedUpdate()
    {
        if (started)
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
                    waterEffect.Distortion -= changeAmount;
                    timer -= Time.fixedDeltaTime;
                }
            }

            // This is not an else branch, so the step that moves to section 2 also applies the
            // first increase in the same call.
            if (section == 2)
            {
                if (timer <= 0)
                {
                    waterEffect.enabled = false;
                    section = 0;
                }
                else
                {
                    waterEffect.Distortion += changeAmount;
                    timer -= Time.fixedDeltaTime;
                }
            }
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            section = 1;
            started = true;
            waterEffect.enabled = true;
            // With the default 20 per step and a 0.02 s fixed step, about 75 steps take it from 45
            // down to near -1455 before it climbs back.
            waterEffect.Distortion = 45;
        }
    }
}
