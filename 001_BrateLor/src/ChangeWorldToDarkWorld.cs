/*
 * Runs a scripted sequence, once ChangeWorldBegin sets started, that takes over the player's view
 * and moves it into a dark copy of the world. FixedUpdate runs whichever phases are switched on by
 * flags. Part1 slows the UFPS player to a stop and hands the view to a separate camera. A chain of
 * iTween completion callbacks then flies that camera through the rotate points, turning on fog,
 * blood and the flickering overlay along the way. Finish swaps the worlds while the overlay is
 * solid. After part4Timer, control returns to the player, and the blood fades out through a second
 * effect.
 */
using UnityEngine;

public class ChangeWorldToDarkWorld : MonoBehaviour
{
    public float startPhysicsValue = 0.06f;
    public I2FadeInOut fader;
    /// <summary>
    /// Makes sure the blood handoff happens only once, although bloodEnd stays true every step
    /// after it.
    /// </summary>
    public bool once;
    public AudioSource eat, grunt;
    public Animator monsterAnim;
    public AudioSource siren;
    public CameraFilterPack_AAA_Blood_Plus blood, blood2;
    /// <summary>
    /// Only part1 starts true, so the sequence always opens with the motor slowdown.
    /// </summary>
    public bool part1 = true, part2, part3, part4, part5;
    public bool started, bloodStart, bloodEnd, mainBlood;
    public GameObject oldWorld, newWorld;
    public BlackImageController blackImage;
    public float blackImageTime;
    public vp_FPController vpController;
    public vp_FPInput vpInput;
    public vp_FPCamera vpCamera;
    public Animator flashlight;
    public GameObject rotatePoint1, rotatePoint2, rotatePoint3, rotatePoint4, rotatePoint5, player,
        playerCam, CameraToMove;
    /// <summary>
    /// moveTimer1 times the first flight, moveTimer2 the hops between points, moveTimer3 the return
    /// to the player camera, and part4Timer the pause after Finish.
    /// </summary>
    public float moveTimer1 = 0.1f, moveTimer2 = 1, moveTimer3 = 1, part4Timer = 0.6f;
    // Start is called before the first frame update
    void Start()
    {
        // Only the normal world is visible before the sequence starts.
        newWorld.SetActive(false);
        oldWorld.SetActive(true);
    }

    void FixedUpdate()
    {
        if (started)
        {
            if (part1)
            {
                // Starting from 0.06, the value restored at the end, the motor reaches zero after
                // 2 s, which is 100 steps at 0.02 s.
                vpController.MotorAcceleration -= 0.03f * Time.fixedDeltaTime;
                if (vpController.MotorAcceleration <= 0)
                {
                    // The motor is clamped to zero and part1 cleared, so this takeover runs only
                    // once. Disabling the UFPS input and camera keeps them from fighting the
                    // scripted camera.
                    vpController.MotorAcceleration = 0;
                    part1 = false;
                    vpController.enabled = false;
                    vpInput.enabled = false;
                    vpCamera.enabled = false;
                    MoveFirstPointToCameraPoint();
                    CameraToMove.SetActive(true);
                    CameraToMove.GetComponent<Camera>().enabled = true;
                }
            }

            // Fog thickens by 0.14 per second from LookAtPointOne until Finish clears part2; part4
            // later sets it to a fixed 0.1.
            if (part2)
            {
                RenderSettings.fog = true;
                RenderSettings.fogDensity += 0.14f * Time.fixedDeltaTime;
            }



            // The first blood effect builds up; Blood_1 and Blood_2 grow twice as fast as the
            // rest.
            if (bloodStart)
            {
                blood.enabled = true;
                blood.Blood_1 += 0.1f * Time.fixedDeltaTime;
                blood.Blood_2 += 0.1f * Time.fixedDeltaTime;
                blood.Blood_3 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_4 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_5 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_6 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_7 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_8 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_9 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_10 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_11 += 0.05f * Time.fixedDeltaTime;
                blood.Blood_12 += 0.05f * Time.fixedDeltaTime;
            }

            if (bloodEnd)
            {
                // bloodStart is cleared so growth and fading never run in the same step.
                bloodStart = false;
                blood.Blood_1 -= 0.09f * Time.fixedDeltaTime;
                blood.Blood_2 -= 0.1f * Time.fixedDeltaTime;
                blood.Blood_3 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_4 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_5 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_6 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_7 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_8 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_9 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_10 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_11 -= 0.05f * Time.fixedDeltaTime;
                blood.Blood_12 -= 0.05f * Time.fixedDeltaTime;
                // On the first fading step, the current amounts pass to blood2 and blood is
                // disabled. Repeating the copy would overwrite blood2's own fade.
                if(!once)
                {
                    SwitchCameraWithBlood();
                    once = true;
                }
            }

            // Blood2 fades at 0.1 per second and the siren fades at 0.01 per second. For example,
            // if Blood_1 was copied at 0.8, it passes 0.5 after 3 s, which hides the overlay, and
            // reaches 0 after 8 s, which disables both effects.
            if (mainBlood)
            {
                blood2.Blood_1 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_2 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_3 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_4 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_5 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_6 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_7 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_8 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_9 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_10 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_11 -= 0.1f * Time.fixedDeltaTime;
                blood2.Blood_12 -= 0.1f * Time.fixedDeltaTime;

                siren.volume -= 0.01f * Time.fixedDeltaTime;

                // Clearing started hides the overlay; time is reset to 0.6 for any later restart.
                if (blood2.Blood_1 <= 0.5f)
                {
                    blackImage.time = 0.6f;
                    blackImage.started = false;
                }

                if (blood2.Blood_1 <= 0)
                {
                    TurnOffBloodOnCams();
                }
            }

            if (part4)
            {
                // When the delay ends, the screen fades in, the fog is set, the scripted camera is
                // parked and switched off, and the player camera and UFPS components return with
                // the motor at 0.06.
                if (part4Timer <= 0)
                {
                    fader.fadeIn = true;
                    RenderSettings.fogDensity = 0.1f;
                    CameraToMove.transform.position = rotatePoint5.transform.position;
                    playerCam.GetComponent<Camera>().enabled = true;
                    CameraToMove.GetComponent<Camera>().enabled = false;
                    CameraToMove.SetActive(false);
                    vpInput.enabled = true;
                    vpCamera.enabled = true;
                    vpController.enabled = true;
                    vpController.MotorAcceleration = 0.06f;
                    // This starts the blood fade and the handoff to blood2.
                    bloodEnd = true;
                    if (grunt != null)
                    {
                        // Each optional sound and the animator are skipped when they are not
                        // assigned.
                        grunt.loop = true;
                        grunt.Play();
                    }

                    if (eat != null)
                    {
                        eat.loop = true;
                        eat.Play();
                    }

                    if(monsterAnim != null)
                    {
                        monsterAnim.SetInteger("moving", 7);
                    }
                    // part4 is cleared so the handback happens only once.
                    part4 = false;
                }
                else
                {
                    part4Timer -= Time.fixedDeltaTime;
                }

            }
        }
    }

    void TurnOffBloodOnCams()
    {
        blood.enabled = false;
        blood2.enabled = false;
    }

    /// <summary>
    /// Copying all twelve amounts lets blood2 continue exactly where blood stopped. mainBlood then
    /// starts its fade, and the overlay goes back to flickering.
    /// </summary>
    void SwitchCameraWithBlood()
    {
        blood2.Blood_1 = blood.Blood_1;
        blood2.Blood_2 = blood.Blood_2;
        blood2.Blood_3 = blood.Blood_3;
        blood2.Blood_4 = blood.Blood_4;
        blood2.Blood_5 = blood.Blood_5;
        blood2.Blood_6 = blood.Blood_6;
        blood2.Blood_7 = blood.Blood_7;
        blood2.Blood_8 = blood.Blood_8;
        blood2.Blood_9 = blood.Blood_9;
        blood2.Blood_10 = blood.Blood_10;
        blood2.Blood_11 = blood.Blood_11;
        blood2.Blood_12 = blood.Blood_12;
        blood2.enabled = true;
        blood.enabled = false;
        mainBlood = true;
        blackImage.isAlwaysOn = false;
    }

    /// <summary>
    /// The scripted camera starts exactly at the player camera, so the cut is invisible. The
    /// disabled player camera leaves it as the only view. iTween calls the next step by its string
    /// name when the rotation ends, so renaming a callback method silently breaks the chain.
    /// </summary>
    void MoveFirstPointToCameraPoint()
    {
        CameraToMove.transform.position = playerCam.transform.position;
        CameraToMove.transform.rotation = playerCam.transform.rotation;
        iTween.MoveTo(CameraToMove, iTween.Hash("position", rotatePoint5.transform.position, "time", moveTimer1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", rotatePoint5.transform.rotation.eulerAngles, "time", moveTimer1, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "LookAtPointOne", "onCompleteTarget", gameObject));
        playerCam.GetComponent<Camera>().enabled = false;
    }

    /// <summary>
    /// The controller comes back on while input and the camera stay off. Fog, blood and the overlay
    /// countdown start here; the overlay's time defaults to 1 s.
    /// </summary>
    void LookAtPointOne()
    {
        vpController.enabled = true;
        part2 = true;
        bloodStart = true;
        blackImage.started = true;
        iTween.MoveTo(CameraToMove, iTween.Hash("position", rotatePoint1.transform.position, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", rotatePoint1.transform.rotation.eulerAngles, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "LookAtPointTwo", "onCompleteTarget", gameObject));
    }

    void LookAtPointTwo()
    {
        iTween.MoveTo(CameraToMove, iTween.Hash("position", rotatePoint2.transform.position, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", rotatePoint2.transform.rotation.eulerAngles, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "LookAtPointThree", "onCompleteTarget", gameObject));
    }

    void LookAtPointThree()
    {
        // Restarts the overlay countdown with a shorter 0.3 s delay.
        blackImage.time = 0.3f;
        iTween.MoveTo(CameraToMove, iTween.Hash("position", rotatePoint3.transform.position, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", rotatePoint3.transform.rotation.eulerAngles, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "LookAtPointFour", "onCompleteTarget", gameObject));
    }

    void LookAtPointFour()
    {
        // The countdown shortens again to 0.2 s, and the fader starts its fade out.
        blackImage.time = 0.2f;
        fader.fadeOut = true;
        iTween.MoveTo(CameraToMove, iTween.Hash("position", rotatePoint4.transform.position, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", rotatePoint4.transform.rotation.eulerAngles, "time", moveTimer2, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "LookAtPointFive", "onCompleteTarget", gameObject));
    }

    void LookAtPointFive()
    {
        // The target is the UFPS camera's current pose, read when this call is made.
        iTween.MoveTo(CameraToMove, iTween.Hash("position", vpCamera.gameObject.transform.position, "time", moveTimer3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", vpCamera.gameObject.transform.rotation.eulerAngles, "time", moveTimer3, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "DoPreEnd", "onCompleteTarget", gameObject));
    }

    /// <summary>
    /// The flight to the player camera is repeated with a freshly read target, so it catches up if
    /// the player moved during the first return.
    /// </summary>
    void DoPreEnd()
    {
        iTween.MoveTo(CameraToMove, iTween.Hash("position", vpCamera.gameObject.transform.position, "time", moveTimer3, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", vpCamera.gameObject.transform.rotation.eulerAngles, "time", moveTimer3, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Finish", "onCompleteTarget", gameObject));
    }

    void Finish()
    {
        // The overlay is held solid while the worlds swap, and fog growth stops. Part4 then begins
        // its countdown to hand back control.
        blackImage.isAlwaysOn = true;
        part2 = false;
        part4 = true;
        oldWorld.SetActive(false);
        newWorld.SetActive(true);
        GameObject.Find("Music 13").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// This is the only way in; it just sets started, and FixedUpdate does the rest.
    /// </summary>
    public void ChangeWorldBegin()
    {
        started = true;
    }
}
