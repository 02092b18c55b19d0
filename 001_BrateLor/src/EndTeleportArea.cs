/*
 * Charges a teleport while the player stands inside this trigger. Entry starts camera shake, a
 * five second glitch and the startup sound. FixedUpdate adds up the time spent inside. After more
 * than five seconds, the player moves to teleportPoint, section 45 turns on and 44 turns off,
 * sectionNumber advances and achievement 44 unlocks. Leaving early resets the charge and plays the
 * charge-down sound.
 */
using UnityEngine;

public class EndTeleportArea : MonoBehaviour
{

   public AchievementUnlocker unlocker;

   public AudioSource music;

   public Globals globals;

   public vp_FPCamera vpCam;

   /// <summary>
   /// Seconds spent inside. It is set back to zero only on exit.
   /// </summary>
   public float timer;

   public bool inside;

   /// <summary>
   /// Stops the startup sound from restarting on a repeated entry before an exit, which clears this
   /// flag.
   /// </summary>
   public bool soundOnce;
   public GameObject teleportPoint;

   public GameObject player;

   public AudioSource startUpSound;
   public AudioSource chargeDownSound;
   public AudioSource teleportSound;

   public I2CameraShakeController csc;

   public GlitchTimer gt;

   void Start()
   {

   }

   void FixedUpdate ()
   {
      if (inside)
      {
         

         timer += Time.fixedDeltaTime;

         if (timer > 5.0f)
         {
            player.transform.position = teleportPoint.transform.position;

            globals.TurnOnSection (45);
            globals.TurnOffSection(44);

            globals.sectionNumber ++;

            if (teleportSound != null)
            {
               teleportSound.Play();
            }

             try 
                {
                      unlocker.UnlockAchivementValue(44);
                }
                catch
                {
                      print ("cant find achievement unlocker");
                }

            // Clearing inside stops the counting, so one charge produces one teleport.
            inside = false;
         }
      }

   }

   void OnTriggerEnter(Collider col)
   {
        // Only a collider named exactly "Player" starts the charge.
        if (col.name == "Player")
        {
         csc.shakeTimer = 5.0f;

         csc.hasStarted = true;

         gt.startTime2 = 0.1f;
         gt.internalStartTime2 = 0.1f; 

         gt.onTimer2 = 5.0f;

         gt.started2 = true;

         if (!soundOnce)
         {
             if (startUpSound != null)
            {
               startUpSound.Play();
            }
            soundOnce = true;
         }

         if (music != null)
         {
            music.Play();
         }

        inside = true;
      }
   }

   void OnTriggerExit(Collider col)
   {
        if (col.name == "Player")
        {

        // Stops the shake and sets shakeTimer to 7.5. It also zeroes the UFPS camera's ShakeSpeed.
        csc.hasStarted = false;

         csc.shakeTimer = 7.5f;

         vpCam.ShakeSpeed = 0.0f;

         if (startUpSound != null)
         {
            startUpSound.Stop();
         }

         if (chargeDownSound != null)
         {
            chargeDownSound.Play();
         }

         soundOnce = false;

         inside = false;
         timer = 0.0f;

         // On exit the glitch timer gets startTime2 300 and onTimer2 0.2, not the 0.1 and 5 used
         // on entry.
         gt.startTime2 = 300.0f;

         gt.onTimer2 = 0.2f;
      }
   }


}
