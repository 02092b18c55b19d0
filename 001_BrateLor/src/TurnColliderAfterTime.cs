/*
 * Disables its box trigger, counts time down by each physics step, then re-enables it; a Player
 * entering then sets mpa.started, plays sound and deactivates this object.
 */
using UnityEngine;

public class TurnColliderAfterTime : MonoBehaviour
{
    public AudioSource sound;
    public MonsterPathA mpa;
    public float time = 10;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<BoxCollider>().enabled = false;
    }

    private void FixedUpdate()
    {
        if (time <= 0)
        {
            GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            time -= Time.fixedDeltaTime;
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            mpa.started = true;
            sound.Play();
            // Deactivating this object stops further triggers, so the effect happens once.
            gameObject.SetActive(false);
        }
    }
}
