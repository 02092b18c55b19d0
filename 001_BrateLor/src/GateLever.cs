/*
 * Lets the player pull this lever once by pressing Fire1 while the cursor is over it and they are
 * within five units. A pull plays the sound and animation, adds one to the GateController count
 * and asks it to test for completion.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GateLever : MonoBehaviour
{

    public Animator anim;
    public float _delayTimer = 0.6f;

    public bool pulled;
    public bool isOn;
    public bool waiting;

    public GateController gc;

    public AudioSource source;

    public GameObject player;

    public bool canPressE;

    void Start()
    {

        anim.SetBool("IsOn", false);

    }

    /// <summary>
    /// pulled blocks a further press for 0.6 seconds, after which it resets together with the timer
    /// and waiting.
    /// </summary>
    void FixedUpdate() {

        if (pulled == true) {

            if (_delayTimer <= 0f) {

                waiting = false;
                _delayTimer = 0.6f;
                pulled = false;

            } else {

                _delayTimer -= Time.fixedDeltaTime;

            }

        }

    }

    void Update() {

        if (canPressE == true) {

            if (Input.GetButtonDown("Fire1")) {

                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 5) {

                    if (pulled == false) {

                        // Nothing here ever clears isOn, so each lever adds to the count only
                        // once.
                        if (isOn != true) {

                            waiting = true;
                            isOn = true;
                            pulled = true;
                            source.Play();
                            anim.SetBool("LeverUsed", true);

                            gc.IncreaseCount();

                            gc.TestComplete();

                        }

                    }

                }

            }

        }

    }

    /// <summary>
    /// OnMouseOver needs a collider on this object; the UI check stops presses through overlaid UI.
    /// </summary>
    void OnMouseOver() {

        if (EventSystem.current.IsPointerOverGameObject() == false) {

            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 5) {

                canPressE = true;

            }

        }

    }

    /// <summary>
    /// canPressE is cleared whenever the cursor leaves, at any distance; Update also checks the
    /// distance again.
    /// </summary>
    void OnMouseExit() {

        canPressE = false;

    }

}
