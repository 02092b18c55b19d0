/*
 * Activates a set of further trigger objects when the player walks into this trigger, records a
 * progress flag on the shared GlobalVariables object, and then deactivates itself so it fires only
 * once. Shortly after the scene starts, FixedUpdate switches the listed triggers off, so they stay
 * dormant until this trigger is entered or Load is called. Load applies the same activation
 * without a player and removes this object entirely. The flag chosen depends on the ObjectID
 * component on the same object, and the GlobalVariables object must be findable by name when the
 * player enters.
 */
using UnityEngine;

public class TurnOnOtherTrigger : MonoBehaviour
{
    /// <summary>
    /// These objects are switched off after the start delay and switched back on by an entry or by
    /// Load; each entry is dereferenced directly, so every slot needs an object assigned.
    /// </summary>
    public GameObject[] triggersToTurnOn;
    /// <summary>
    /// When set, an entry still records the flag and deactivates this trigger, but the listed
    /// objects are left as they are.
    /// </summary>
    public bool complete;

    /// <summary>
    /// Seconds of fixed-step time to wait before switching the listed objects off; with a fixed
    /// step of 0.02 s the default 0.5 takes 25 steps.
    /// </summary>
    public float timer = 0.5f;

    /// <summary>
    /// True until the start-up deactivation has run; it starts true, so the countdown begins with
    /// no call needed.
    /// </summary>
    public bool started = true;

    private void Start()
    {
    }

    /// <summary>
    /// Counts timer down in fixed steps and, once it reaches zero or below, deactivates every
    /// listed object a single time. If an entry deactivates this object before the delay runs out,
    /// FixedUpdate is no longer called and the listed objects stay active.
    /// </summary>
    private void FixedUpdate()
    {
        if (started)
        {
            if (timer <= 0.0f)
            {
                foreach (GameObject trigger in triggersToTurnOn)
                {
                    trigger.SetActive(false);
                    // started is cleared inside the loop, so with an empty array it stays true and
                    // the zero check repeats every step with nothing to do.
                    started = false;
                }
            }
            else
            {
                // The countdown runs in FixedUpdate and subtracts the fixed step, so the delay is
                // measured in game time rather than in rendered frames.
                timer -= Time.fixedDeltaTime;
            }
        }
    }

    /// <summary>
    /// Re-applies the entry's activation without any collision, without checking complete and
    /// without setting a flag, then destroys this GameObject so the trigger cannot fire later.
    /// </summary>
    public void Load()
    {
        foreach (GameObject trigger in triggersToTurnOn)
        {
            trigger.SetActive(true);
        }

        Destroy(gameObject);
    }

    /// <summary>
    /// Only a collider whose GameObject name is exactly "Player" counts; the name is compared, not
    /// the tag, and any other collider is ignored entirely.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            if (!complete)
            {
                foreach (GameObject trigger in triggersToTurnOn)
                {
                    trigger.SetActive(true);
                }
            }

            // Maps the ObjectID id to the flag field of the same number on GlobalVariables; for
            // example, id 7 sets t7. There is no case 11 and none above 56, so those ids record
            // nothing, but the trigger still deactivates. GetComponent returns null when ObjectID
            // is absent, and reading id then throws after the listed objects have already been
            // activated.
            switch (gameObject.GetComponent<ObjectID>().id)
            {
                case 1:
                    // Each case looks GlobalVariables up by name again, so that object must be
                    // named exactly "GlobalVariables" and be active, because GameObject.Find skips
                    // inactive objects.
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 =
                        true;
                    break;

                case 2:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 =
                        true;
                    break;

                case 3:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 =
                        true;
                    break;

                case 4:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 =
                        true;
                    break;

                case 5:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 =
                        true;
                    break;

                case 6:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 =
                        true;
                    break;

                case 7:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 =
                        true;
                    break;

                case 8:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 =
                        true;
                    break;

                case 9:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 =
                        true;
                    break;

                case 10:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10
                        = true;
                    break;

                case 12:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12
                        = true;
                    break;

                case 13:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13
                        = true;
                    break;

                case 14:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14
                        = true;
                    break;

                case 15:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15
                        = true;
                    break;

                case 16:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16
                        = true;
                    break;

                case 17:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17
                        = true;
                    break;

                case 18:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18
                        = true;
                    break;

                case 19:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19
                        = true;
                    break;

                case 20:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20
                        = true;
                    break;

                case 21:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21
                        = true;
                    break;

                case 22:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22
                        = true;
                    break;

                case 23:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23
                        = true;
                    break;

                case 24:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24
                        = true;
                    break;

                case 25:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25
                        = true;
                    break;

                case 26:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26
                        = true;
                    break;

                case 27:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27
                        = true;
                    break;

                case 28:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28
                        = true;
                    break;

                case 29:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29
                        = true;
                    break;

                case 30:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30
                        = true;
                    break;

                case 31:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31
                        = true;
                    break;

                case 32:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32
                        = true;
                    break;

                case 33:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33
                        = true;
                    break;

                case 34:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34
                        = true;
                    break;

                case 35:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35
                        = true;
                    break;

                case 36:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36
                        = true;
                    break;

                case 37:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37
                        = true;
                    break;

                case 38:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38
                        = true;
                    break;

                case 39:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39
                        = true;
                    break;

                case 40:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40
                        = true;
                    break;

                case 41:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41
                        = true;
                    break;

                case 42:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42
                        = true;
                    break;

                case 43:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43
                        = true;
                    break;

                case 44:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44
                        = true;
                    break;

                case 45:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45
                        = true;
                    break;

                case 46:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46
                        = true;
                    break;

                case 47:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47
                        = true;
                    break;

                case 48:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48
                        = true;
                    break;

                case 49:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49
                        = true;
                    break;

                case 50:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50
                        = true;
                    break;

                case 51:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51
                        = true;
                    break;

                case 52:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t52
                        = true;
                    break;

                case 53:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t53
                        = true;
                    break;

                case 54:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t54
                        = true;
                    break;

                case 55:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t55
                        = true;
                    break;

                case 56:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t56
                        = true;
                    break;
            }

            // Deactivating this object turns off its collider and its FixedUpdate, so the trigger
            // fires only once unless something reactivates it.
            gameObject.SetActive(false);
        }
    }
}
