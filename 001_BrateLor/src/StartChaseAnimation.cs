/*
 * Entering the trigger drops the player's motor acceleration to 0.1, starts the chase through
 * mc.StartMonster, then disables this trigger so it fires once.
 */
using UnityEngine;

public class StartChaseAnimation : MonoBehaviour
{
    public GameObject monster;
    public AudioSource chaseMusic;
    public bool hasStarted;
    public MonsterChase mc;

    // Use this for initialization
    void Start()
    {
    
    }

    void OnTriggerEnter(Collider col)
    {
        GameObject player = GameObject.Find("Player");
        if (!col.transform.IsChildOf(player.transform))
        {
            return;
        }
        player.GetComponent<vp_FPController>().MotorAcceleration = 0.1f;
        mc.StartMonster();
        gameObject.SetActive(false);
        
    }

    /// <summary>
    /// Plays only when the track isn't already playing, so repeated calls don't restart it.
    /// </summary>
    public void PlayChaseMusic()
    {
        if (!chaseMusic.isPlaying)
        {
            chaseMusic.Play();
        }
    }
}
