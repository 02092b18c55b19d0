/*
 * Drives a monster's scripted entrance and then its chase and melee attack on the player.
 * StartMonster plays music and sounds and tweens the monster to point1, then to point2, and only
 * after that does EnableChase set started; until then Update and FixedUpdate do nothing. While
 * chasing, the monster faces the player every frame. Each physics step it either steers the
 * NavMeshAgent toward the player or, within reach, stops the agent and lets the attack animation
 * decide when phc strikes the player and which arm colliders are active.
 */
using UnityEngine;
using UnityEngine.AI;

public class MonsterChase : MonoBehaviour
{
    public PlayerHitController phc;
    public StartChaseAnimation sca;
    /// <summary>
    /// Seconds left until the next roar while the player is out of reach. It counts down only in
    /// physics steps where the player is farther than 1.8 units.
    /// </summary>
    public float roarTimer = 4;
    public CapsuleCollider leftArm, rightArm;
    public bool started;
    public GameObject player;
    public AudioSource roar, run, walk;
    public Animator anim;
    public Vector3 distanceFromPlayer;
    public NavMeshAgent nav;
    public GameObject point1, point2;
    public bool hasHit;

    // Start is called before the first frame update
    void Start()
    {
        leftArm.enabled = false;
        rightArm.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (started)
        {
            this.gameObject.transform.LookAt(player.transform);
        }
    }

    private void FixedUpdate()
    {
        if (started)
        {
            float dist = Vector3.Distance(this.gameObject.transform.position, player.transform.position);
            // 1.8 units is the reach. Beyond it the agent chases with battle at 0; within it the
            // agent is switched off and battle is set to 1, so the animator can play its attack
            // states.
            if (dist > 1.8f)
            {
                nav.enabled = true;
                anim.SetInteger("battle", 0);
                // Any exception from setting the destination is ignored, and the step goes on.
                try
                {
                    nav.destination = player.transform.position;
                }
                catch
                {
                }
                // With the default of 4, the first roar comes after about 4 seconds out of reach,
                // and after that one comes every 6 seconds.
                if (roarTimer <= 0)
                {
                    roar.Play();
                    roarTimer = 6f;
                }
                else
                {
                    roarTimer -= Time.fixedDeltaTime;
                }
            }
            else
            {
                nav.enabled = false;
                anim.SetInteger("battle", 1);
                AnimatorStateInfo animationState = anim.GetCurrentAnimatorStateInfo(0);
                if (animationState.IsName("attack2"))
                {
                    // Normalized time 0.4 to 0.6 is the middle fifth of the clip's first loop; for
                    // a 2-second clip that is 0.8 s to 1.2 s. In that window the player takes 0.5
                    // through PlayerHit, and both arm colliders are turned off.
                    if (animationState.normalizedTime > 0.4 && animationState.normalizedTime < 0.6)
                    {
                        if (!hasHit)
                        {

                            // The hit sound starts only if phc.hitSource is not already playing,
                            // so overlapping strikes don't restart it.
                            if (!phc.hitSource.isPlaying)
                            {
                                phc.PlayHitSound();
                            }
                            print("player hit");
                            hasHit = true;
                            phc.PlayerHit(0.5f);
                            leftArm.enabled = false;
                            rightArm.enabled = false;
                        }
                    }
                    else
                    {
                        leftArm.enabled = true;
                        rightArm.enabled = false;
                        hasHit = false;
                    }
                }
                else if (animationState.IsName("attack1"))
                {
                    if (animationState.normalizedTime > 0.4 && animationState.normalizedTime < 0.6)
                    {
                        if (!hasHit)
                        {

                            if (!phc.hitSource.isPlaying)
                            {
                                phc.PlayHitSound();
                            }
                            print("player hit");
                            hasHit = true;
                            phc.PlayerHit(0.5f);
                            leftArm.enabled = false;
                            rightArm.enabled = false;
                        }
                    }
                    else
                    {
                        leftArm.enabled = true;
                        rightArm.enabled = false;
                        hasHit = false;
                    }
                }
                else
                {
                    leftArm.enabled = false;
                    rightArm.enabled = false;
                }
            }
        }
    }

    public void StartMonster()
    {
        sca.PlayChaseMusic();
        roar.Play();
        run.Play();
        anim.SetInteger("battle", 0);
        // iTween calls each oncomplete method by name on this object, and that is what chains the
        // entrance steps. Renaming LookAtPointTwo or EnableChase breaks the chain without a
        // compile error.
        iTween.MoveTo(gameObject, iTween.Hash("position", point1.transform.position, "time", 2.0f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(gameObject, iTween.Hash("rotation", point1.transform.rotation.eulerAngles, "time", 2.0f, "easetype", iTween.EaseType.linear,
            "oncomplete", "LookAtPointTwo", "onCompleteTarget", this.gameObject));
    }

    public void LookAtPointTwo()
    {
        anim.SetInteger("battle", 0);
        iTween.MoveTo(gameObject, iTween.Hash("position", point2.transform.position, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(gameObject, iTween.Hash("rotation", point2.transform.rotation.eulerAngles, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine,
            "oncomplete", "EnableChase", "onCompleteTarget", this.gameObject));
    }

    public void EnableChase()
    {
        anim.SetInteger("battle", 0);
        
        run.Play();
        
        nav.enabled = true;
        started = true;
    }
}
