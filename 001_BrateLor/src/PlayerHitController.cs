/*
 * Drives the on-screen blood damage and the death sequence. PlayerHit adds the same amount to all
 * twelve channels of blood and sets shouldUse, which lets FixedUpdate fade them each physics step
 * until Blood_1 reaches zero. If Blood_1 reaches 0.95, playerDead takes control from the player
 * and starts a chain of iTween callbacks, PartA to PartD, that flies the end camera through point1
 * and point2, moves the player to the start point, clears both blood filters and hands control
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerHitController : MonoBehaviour {
    public AudioClip[] hitSounds;
    public AudioSource hitSource;
    public bool isDead;
    public I2FadeInOut fader;
    public Camera playerCamera;
    public Camera endCamera;
    public GameObject endCameraObject;
    public GameObject player;
    public GameObject point1;
    public GameObject point2;
    public vp_Controller controller;
    public vp_FPInput input;
    public vp_FPCamera cam;
    /// <summary>
    /// True while blood is fading; PlayerHit sets it and FixedUpdate clears it once Blood_1 is at
    /// or below zero.
    /// </summary>
    public bool shouldUse;
    public CameraFilterPack_AAA_Blood_Plus blood;
    public CameraFilterPack_AAA_Blood_Plus blood2;

    /// <summary>
    /// Fade rate per second, scaled by Time.fixedDeltaTime each step, so 0.05 clears a level of 0.5
    /// in ten seconds.
    /// </summary>
    public float subtractAmount = 0.05f;


	// Use this for initialization
	void Start () {
		
	}
	
    void FixedUpdate()
    {

        if (shouldUse)
        {

            // Only Blood_1 is tested, so it stands for all twelve channels, which PlayerHit raises
            // equally.
            if(blood.Blood_1 >= 0.95f && !isDead)
            {
                print("HERE");
                playerDead();
            }

            blood.Blood_1 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_2 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_3 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_4 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_5 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_6 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_7 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_8 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_9 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_10 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_11 -= subtractAmount * Time.fixedDeltaTime;
            blood.Blood_12 -= subtractAmount * Time.fixedDeltaTime;

            // blood2 drops each step by blood's current level, so it falls faster the more blood
            // is showing.
            blood2.Blood_1 -= blood.Blood_1;
            blood2.Blood_2 -= blood.Blood_2;
            blood2.Blood_3 -= blood.Blood_3;
            blood2.Blood_4 -= blood.Blood_4;
            blood2.Blood_5 -= blood.Blood_5;
            blood2.Blood_6 -= blood.Blood_6;
            blood2.Blood_7 -= blood.Blood_7;
            blood2.Blood_8 -= blood.Blood_8;
            blood2.Blood_9 -= blood.Blood_9;
            blood2.Blood_10 -= blood.Blood_10;
            blood2.Blood_11 -= blood.Blood_11;
            blood2.Blood_12 -= blood.Blood_12;

            if (blood.Blood_1 <= 0f)
            {
                shouldUse = false;
            }
            
        }

    }

    public void PlayHitSound()
    {
        // A hit while a clip is playing stays silent rather than cutting that clip off.
        // Random.Range with int arguments excludes the upper bound, so the index stays in range,
        // but hitSounds needs at least one clip.
        if(!hitSource.isPlaying)
        {
            hitSource.clip = hitSounds[Random.Range(0, hitSounds.Length)];
            hitSource.Play();
        }
        
    }

    public void playerDead()
    {
        isDead = true;
        endCamera.enabled = true;
        playerCamera.enabled = false;
        controller.enabled = false;
        input.enabled = false;
        cam.enabled = false;

        
        // Zero-time tweens snap the end camera to the player camera's pose, so the sequence starts
        // from the player's own view; the oncomplete on the rotation chains into PartA.
        iTween.MoveTo(endCameraObject, iTween.Hash("position", cam.transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(endCameraObject, iTween.Hash("rotation", cam.transform.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear,
             "oncomplete", "PartA", "onCompleteTarget", this.gameObject));



    }


    public void PartA()
    {
        iTween.MoveTo(endCameraObject, iTween.Hash("position", point1.transform.position, "time", 0.4f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(endCameraObject, iTween.Hash("rotation", point1.transform.eulerAngles, "time", 0.4f, "easetype", iTween.EaseType.linear,
             "oncomplete", "PartB", "onCompleteTarget", this.gameObject));
    }

    public void PartB()
    {
        // The fade out runs while the camera moves to point2; PartD later sets fadeIn.
        fader.fadeOut = true;

        iTween.MoveTo(endCameraObject, iTween.Hash("position", point2.transform.position, "time", 0.4f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(endCameraObject, iTween.Hash("rotation", point2.transform.eulerAngles, "time", 0.4f, "easetype", iTween.EaseType.linear,
             "oncomplete", "PartC", "onCompleteTarget", this.gameObject));
    }

    public void PartC()
    {
        // The player is moved while the end camera is showing. The start point is looked up by its
        // exact name and must exist in the scene.
        player.transform.position = GameObject.Find("Section 0 Player Starting Point").transform.position;
        // Tweening to point2, where the camera already is, holds the view for two seconds before
        // PartD.
        iTween.MoveTo(endCameraObject, iTween.Hash("position", point2.transform.position, "time", 2f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(endCameraObject, iTween.Hash("rotation", point2.transform.eulerAngles, "time", 2f, "easetype", iTween.EaseType.linear,
             "oncomplete", "PartD", "onCompleteTarget", this.gameObject));

    }

    public void PartD()
    {
        // Zeroing blood keeps FixedUpdate from calling playerDead again once control returns.
        blood.Blood_1 = 0f;
        blood.Blood_2 = 0f;
        blood.Blood_3 = 0f;
        blood.Blood_4 = 0f;
        blood.Blood_5 = 0f;
        blood.Blood_6 = 0f;
        blood.Blood_7 = 0f;
        blood.Blood_8 = 0f;
        blood.Blood_9 = 0f;
        blood.Blood_10 = 0f;
        blood.Blood_11 = 0f;
        blood.Blood_12 = 0f;

        blood2.Blood_1 = 0f;
        blood2.Blood_2 = 0f;
        blood2.Blood_3 = 0f;
        blood2.Blood_4 = 0f;
        blood2.Blood_5 = 0f;
        blood2.Blood_6 = 0f;
        blood2.Blood_7 = 0f;
        blood2.Blood_8 = 0f;
        blood2.Blood_9 = 0f;
        blood2.Blood_10 = 0f;
        blood2.Blood_11 = 0f;
        blood2.Blood_12 = 0f;

        // Undoes the camera and component changes from playerDead, then fades the screen back in.
        playerCamera.enabled = true;
        endCamera.enabled = false;
        controller.enabled = true;
        input.enabled = true;
        cam.enabled = true;
        fader.fadeIn = true;
        isDead = false;

    }

    public void PlayerHit(float amount)
    {
        PlayHitSound();
        
        // Restarts the fade in FixedUpdate, where the death check runs on the next physics step.
        shouldUse = true;

        float blood1amount = 0f;
        float blood2amount = 0f;
        float blood3amount = 0f;
        float blood4amount = 0f;
        float blood5amount = 0f;
        float blood6amount = 0f;
        float blood7amount = 0f;
        float blood8amount = 0f;
        float blood9amount = 0f;
        float blood10amount = 0f;
        float blood11amount = 0f;
        float blood12amount = 0f;

        // Each channel gets the same amount. Example: hits of 0.3 from zero give 0.3, 0.6, 0.9,
        // then 1.2, which passes 0.95 and triggers death, less whatever faded between hits.
        blood1amount = (blood.Blood_1 + amount);
        blood.Blood_1 = blood1amount;

        blood2amount = blood.Blood_2 + amount;
        blood.Blood_2 = blood2amount;

        blood3amount = blood.Blood_3 + amount;
        blood.Blood_3 = blood3amount;

        blood4amount = blood.Blood_4 + amount;
        blood.Blood_4 = blood4amount;

        blood5amount = blood.Blood_5 + amount;
        blood.Blood_5 = blood5amount;

        blood6amount = blood.Blood_6 + amount;
        blood.Blood_6 = blood6amount;

        blood7amount = blood.Blood_7 + amount;
        blood.Blood_7 = blood7amount;

        blood8amount = blood.Blood_8 + amount;
        blood.Blood_8 = blood8amount;

        blood9amount = blood.Blood_9 + amount;
        blood.Blood_9 = blood9amount;

        blood10amount = blood.Blood_10 + amount;
        blood.Blood_10 = blood10amount;

        blood11amount = blood.Blood_11 + amount;
        blood.Blood_11 = blood11amount;

        blood12amount = blood.Blood_12 + amount;
        blood.Blood_12 = blood12amount;
    }


}
