/*
 * Sets the Animator integer parameter "value" on the tall monster. A fixed 2 is used when
 * fightingAtStart is set and a fixed 1 when roarAtStart is set. With neither flag, it picks a
 * random 0, 1 or 2 at start and again every five seconds.
 */
using System;
using UnityEngine;

public class EndMonsterTallAnim : MonoBehaviour
{
   public bool fightingAtStart;
   public bool roarAtStart;


   public float timer = 5.0f;

   void Start()
   {
       if (fightingAtStart)
       {
           try
           { 
               // Clearing roarAtStart makes fighting win when both flags are set. Either flag
               // stops the timed picks in FixedUpdate.
               roarAtStart = false;
               gameObject.GetComponent <Animator>().SetInteger("value" , 2);
           }
           catch
           {
               print ("Error in " + gameObject.name);
           }
       }
       else if (roarAtStart)
       {
           try
           { 
               fightingAtStart = false;
               gameObject.GetComponent <Animator>().SetInteger("value" , 1);
           }
           catch
           {
               print ("Error in " + gameObject.name);
           }
       }
       else
       {

           int randomValue = 0;

           // The integer Range leaves out the upper bound, so the result is 0, 1 or 2, the same
           // set the timed picks use.
           randomValue = UnityEngine.Random.Range (0,3);

          

               try
               { 
                   gameObject.GetComponent <Animator>().SetInteger("value" , randomValue);
               }
               catch
               {
                   print ("Error in " + gameObject.name);
               }
       }
   }

   void FixedUpdate ()
   {
       if (!fightingAtStart && !roarAtStart)
       {

           if (timer <= 0.0f)
           {
               int randomValue = UnityEngine.Random.Range (0,3);

               try
               { 
                   gameObject.GetComponent <Animator>().SetInteger("value" , randomValue);
               }
               catch
               {
                   print ("Error in " + gameObject.name);
               }
               

               // Starts the next five second wait. With a 0.02 s fixed step, that is about 250
               // steps between picks.
               timer = 5.0f;

           }
           else
           {
               timer -= Time.fixedDeltaTime;
           }
       }


   }
}
