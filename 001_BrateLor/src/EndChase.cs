/*
 * When any collider enters this trigger, finds the object named Player and sets its controller's
 * MotorAcceleration to 0.06, then unlocks achievement 59. After that, Update keeps lowering the
 * chase track and two other audio sources.
 */
using UnityEngine;

public class EndChase : MonoBehaviour
{
   public AchievementUnlocker unlocker;

   public bool started;

   public AudioSource chase;
   public AudioSource m1;
   public AudioSource m2;

   void Start()
   {
      
   }

   void Update()
   {


      if (started)
      {
         chase.volume -= (0.2f * Time.deltaTime);

         m1.volume -= 0.2f * Time.deltaTime;

         m2.volume -= 0.2f * Time.deltaTime;
      }
   }

   void OnTriggerEnter(Collider col)
   {
     GameObject.Find("Player").GetComponent <vp_FPController>().MotorAcceleration = 0.06f;

      started = true;

      // A failing unlocker is logged and ignored, and started is already set by then.
      try 
      { 
         unlocker.UnlockAchivementValue(59);
      }
      catch
      {
         print ("cant find achievement unlocker");
      }
   }
}
