/*
 * Sets the Animator integer parameter "value" on this monster. A fixed 0 is used when idleAtStart
 * is set and a fixed 2 when roarAtStart is set. With neither flag, it starts from a random value
 * and picks a new one every five seconds.
 */
using System;
using UnityEngine;

public class EndMonsterAnim : MonoBehaviour
{
   public bool idleAtStart;
   public bool roarAtStart;

   

   public float timer = 5.0f;

   void Start()
   {
       if (idleAtStart)
       {
           try
           { 
               // Clearing roarAtStart makes idle win when both flags are set. Either flag stops
               // FixedUpdate from changing the value.
               roarAtStart = false;
               gameObject.GetComponent <Animator>().SetInteger("value" , 0);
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
               idleAtStart = false;
               gameObject.GetComponent <Animator>().SetInteger("value" , 2);
           }
           catch
           {
               print ("Error in " + gameObject.name);
           }
       }
       else
       {

           int randomValue = 0;

           // The integer Range leaves out the upper bound, so the start value is 0, 1, 2 or 3.
           randomValue = UnityEngine.Random.Range (0,4);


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
       if (!idleAtStart && !roarAtStart)
       {
           if (timer <= 0.0f)
           {
               // This range adds 4, so value 4 can only appear from the first five second pick
               // onward.
               int randomValue = UnityEngine.Random.Range (0,5);

           try
           { 
               gameObject.GetComponent <Animator>().SetInteger("value" , randomValue);
           }
           catch
           {
               print ("Error in " + gameObject.name);
           }


               // Resetting here gives one new pick per five seconds of physics time.
               timer = 5.0f;

           }
           else
           {
               timer -= Time.fixedDeltaTime;
           }
       }


   }
}
