/*
 * Tracks a three-stage block puzzle. Activate and Deactivate receive block ids, set or clear the
 * matching point flag for the current stage, adjust that stage's count and call TestComplete. A
 * stage is solved only when all of its point flags are set and its count equals the number of
 * flags. Each solved stage lights its bulb, strips MapButton and BoxCollider from its blocks and
 * advances stage; solving stage 3 also opens the chest and makes scene-wide changes. Begin starts
 * a one-second delay, after which FixedUpdate highlights the starting block and beeps.
 */
using UnityEngine;

public class I2MapPaintingController : MonoBehaviour
{
     public EndObjectTimer eot;
     public AudioSource beep;
     public bool isComplete = false;
     public GameObject startingBlock;
     public Color startingBlockOriginalColor;
     public Color startingBlockHighlightedColor;
     public Animator chest;
 
     /// <summary>
     /// Set only by Begin; together with doTimer it gates the countdown in FixedUpdate.
     /// </summary>
     public bool hasStarted = false;
     public bool doTimer = false;
     public float timer = 1.0f;
     /// <summary>
     /// Current stage, 1 to 3. After the third is solved it becomes 4, which matches no branch in
     /// Activate, Deactivate or TestComplete, so later reports are ignored.
     /// </summary>
     public int stage = 1;

     public GameObject[] stage1Blocks;
     public GameObject[] stage2Blocks;
     public GameObject[] stage3Blocks;
     public GameObject[] otherBlocks;

     /// <summary>
     /// Count how many blocks are lit during each stage, including blocks whose ids are not part of
     /// that stage's solution.
     /// </summary>
     public int stage1Count = 0;
     public int stage2Count = 0;
     public int stage3Count = 0;


     public GameObject bulb1_Off;
     public GameObject bulb1_On;
     public GameObject bulb2_Off;
     public GameObject bulb2_On;
     public GameObject bulb3_Off;
     public GameObject bulb3_On;

     //points for stage 1!
     public bool point1_1 = false;
     public bool point1_2 = false;
     public bool point1_3 = false;
     public bool point1_4 = false;
     public bool point1_5 = false;
     public bool point1_6 = false;
     public bool point1_7 = false;
     public bool point1_8 = false;
     public bool point1_9 = false;

     //points for stage 2!
     public bool point2_1 = false;
     public bool point2_2 = false;
     public bool point2_3 = false;
     public bool point2_4 = false;
     public bool point2_5 = false;
     public bool point2_6 = false;
     public bool point2_7 = false;
     public bool point2_8 = false;
     //there is no 9th block in the middle per the design

     //points for stage 3!
     public bool point3_1 = false;
     public bool point3_2 = false;
     public bool point3_3 = false;
     public bool point3_4 = false;
     public bool point3_5 = false;
     public bool point3_6 = false;
     public bool point3_7 = false;
     public bool point3_8 = false;
     public bool point3_9 = false;

     public AudioSource successSound;

     void Awake()
     {
 
     }

     void Start()
     {
 
     }

    
     public void TestComplete()
     {
         // Only the current stage is tested. For example, with all nine stage 1 ids lit plus one
         // other block, stage1Count is 10 and the check fails; turning the extra block off brings
         // it to 9, and the resulting TestComplete solves the stage.
         if (stage == 1)
         {
             //totality if count is 9 then its solved
             if (point1_1 && point1_2 && point1_3 && point1_4 && point1_5 && point1_6 && point1_7 && point1_8 && point1_9 && stage1Count == 9)
             {
                 successSound.Play();
                 bulb1_Off.SetActive(false);
                 bulb1_On.SetActive(true);
                 foreach(GameObject g in stage1Blocks)
                 {
                     // Removing these components freezes the solved blocks so they can no longer
                     // be toggled.
                     Destroy(g.GetComponent<MapButton>());
                     Destroy(g.GetComponent<BoxCollider>());
                 }
                 // From here on, Activate and Deactivate update the stage 2 flags and count.
                 stage++;
             }
         }
         else if (stage == 2)
         {
             // Stage 2 has eight solution blocks, so its count must equal 8 rather than 9.
             if (point2_1 && point2_2 && point2_3 && point2_4 && point2_5 && point2_6 && point2_7 && point2_8 && stage2Count == 8)
             {
                 successSound.Play();
                 bulb2_Off.SetActive(false);
                 bulb2_On.SetActive(true);
                 foreach (GameObject g in stage2Blocks)
                 {
                     Destroy(g.GetComponent<MapButton>());
                     Destroy(g.GetComponent<BoxCollider>());
                 }
                 stage++;
             }
         }
         else if (stage == 3)
         {
             if (point3_1 && point3_2 && point3_3 && point3_4 && point3_5 && point3_6 && point3_7 && point3_8 && point3_9 && stage3Count == 9)
             {

                 try
                 {
                     // Each outside lookup sits in its own try, so a missing object only prints a
                     // message and the remaining completion steps still run.
                     GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(17);
                 }
                 catch
                 {
                     print("Cant find unlocked");
                 }
                 successSound.Play();
                 bulb3_Off.SetActive(false);
                 bulb3_On.SetActive(true);
                 foreach (GameObject g in stage3Blocks)
                 {
                     Destroy(g.GetComponent<MapButton>());
                     Destroy(g.GetComponent<BoxCollider>());
                 }
                 // otherBlocks are frozen only here, so they stay clickable through all three
                 // stages.
                 foreach (GameObject g in otherBlocks)
                 {
                     Destroy(g.GetComponent<MapButton>());
                     Destroy(g.GetComponent<BoxCollider>());
                 }
                 stage++;
                 // Opens the chest through its animator and plays the AudioSource on the same
                 // object.
                 chest.SetBool("ChestOpen",true);
                 chest.gameObject.GetComponent<AudioSource>().Play();
                 isComplete = true;
                 //destroy lobby front door!
                 try
                 {
                     // Whatever Find returns for the front door is passed to Destroy; any
                     // exception here is swallowed without a message.
                     Destroy(GameObject.Find("12 - Entrance - Front Door"));
                 }
                 catch
                 {
                 }
                 try
                 {
                     GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                 }
                 catch
                 {
                     print("cant find triumph sound");
                 }
                 //set music and voice clips
                 try
                 {
                     GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(50);
                 }
                 catch
                 {
                     print("Cant find voice manager");
                 }
                 try
                 {
                     GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayStoryTrack(3, 0.2f, 1.0f);
                 }
                 catch
                 {
                     print("Cant find music manager");
                 }
                 //destroy lock components!
                 try
                 {
                     // All three steps share one try, so if OldChest is missing, the exception
                     // also skips the BoxCollider removal.
                     chest.gameObject.GetComponent<OldChest>().lockedSound = null;
                     chest.gameObject.GetComponent<OldChest>().GUIName = "";
                     Destroy(chest.gameObject.GetComponent<BoxCollider>());
                 }
                 catch
                 {
                     print("ERROR in map paionting controller removing chest BC and Script");
                 }

                 //end music timer
                 eot.startingWait = true;
                 //destroy all save popups
                 try
                 {
                     // Every object tagged Save loses its collider and SavePopUp script. If none
                     // exist, the array is empty and the loop does nothing; if the tag is
                     // undefined, Unity throws and the catch prints the message.
                     GameObject[] mapPopups = GameObject.FindGameObjectsWithTag("Save");
                     foreach (GameObject g in mapPopups)
                     {
                         Destroy(g.GetComponent<BoxCollider>());
                         Destroy(g.GetComponent<SavePopUp>());
                     }
                 }
                 catch
                 {
                     print("Error removiong save popups and box collider on saves");
                 }
                 //destroy _Music trigger!
                 try
                 {
                     Destroy(GameObject.Find("_Music Triggers"));
                 }
                 catch
                 {
                     print("Error removiong_Music Triggers");
                 }
             }
         }
     }

     /// <summary>
     /// Stage 1 ids are 13, 25, 37, 49 and 61 to 65. Any other id still counts: pressing 14 during
     /// stage 1 sets no flag but raises stage1Count.
     /// </summary>
     public void Activate(int _id)
     {
         if (stage == 1)
         {
             //means we are on the first puzzle!
             if (_id == 13)
             {
                 point1_1 = true;
             }
             else if (_id == 25)
             {
                 point1_2 = true;
             }
             else if (_id == 37)
             {
                 point1_3 = true;
             }
             else if (_id == 49)
             {
                 point1_4 = true;
             }
             else if (_id == 61)
             {
                 point1_5 = true;
             }
             else if (_id == 62)
             {
                 point1_6 = true;
             }
             else if (_id == 63)
             {
                 point1_7 = true;
             }
             else if (_id == 64)
             {
                 point1_8 = true;
             }
             else if (_id == 65)
             {
                 point1_9 = true;
             }
             // Counted per call, not per distinct id, so the count is right only while each block
             // alternates between Activate and Deactivate calls.
             stage1Count++;
             TestComplete();
         }
         else if (stage == 2)
         {
             //stage 2
             if (_id == 66)
             {
                 point2_1 = true;
             }
             else if (_id == 54)
             {
                 point2_2 = true;
             }
             else if (_id == 42)
             {
                 point2_3 = true;
             }
             else if (_id == 43)
             {
                 point2_4 = true;
             }
             else if (_id == 31)
             {
                 point2_5 = true;
             }
             else if (_id == 19)
             {
                 point2_6 = true;
             }
             else if (_id == 20)
             {
                 point2_7 = true;
             }
             else if (_id == 21)
             {
                 point2_8 = true;
             }
             stage2Count++;
             TestComplete();
         }
         else if (stage == 3)
         {
             //stage 3!
             if (_id == 33)
             {
                 point3_1 = true;
             }
             else if (_id == 45)
             {
                 point3_2 = true;
             }
             else if (_id == 44)
             {
                 point3_3 = true;
             }
             else if (_id == 56)
             {
                 point3_4 = true;
             }
             else if (_id == 68)
             {
                 point3_5 = true;
             }
             else if (_id == 69)
             {
                 point3_6 = true;
             }
             else if (_id == 70)
             {
                 point3_7 = true;
             }
             else if (_id == 58)
             {
                 point3_8 = true;
             }
             else if (_id == 59)
             {
                 point3_9 = true;
             }
             stage3Count++;
             TestComplete();
         }
     }
     /// <summary>
     /// Mirrors Activate by clearing the flag and decrementing the current stage's count. A block
     /// lit during stage 1 and turned off in stage 2 lowers stage2Count instead, which can take it
     /// below zero.
     /// </summary>
     public void Deactivate(int _id)
     {
         if (stage == 1)
         {
             //means we are on the first puzzle!
             if (_id == 13)
             {
                 point1_1 = false;
             }
             else if (_id == 25)
             {
                 point1_2 = false;
             }
             else if (_id == 37)
             {
                 point1_3 = false;
             }
             else if (_id == 49)
             {
                 point1_4 = false;
             }
             else if (_id == 61)
             {
                 point1_5 = false;
             }
             else if (_id == 62)
             {
                 point1_6 = false;
             }
             else if (_id == 63)
             {
                 point1_7 = false;
             }
             else if (_id == 64)
             {
                 point1_8 = false;
             }
             else if (_id == 65)
             {
                 point1_9 = false;
             }
             stage1Count--;
             TestComplete();
         }
         else if (stage == 2)
         {
             //stage 2
             if (_id == 66)
             {
                 point2_1 = false;
             }
             else if (_id == 54)
             {
                 point2_2 = false;
             }
             else if (_id == 42)
             {
                 point2_3 = false;
             }
             else if (_id == 43)
             {
                 point2_4 = false;
             }
             else if (_id == 31)
             {
                 point2_5 = false;
             }
             else if (_id == 19)
             {
                 point2_6 = false; 
             }
             else if (_id == 20)
             {
                 point2_7 = false;
             }
             else if (_id == 21)
             {
                 point2_8 = false;
             }
             stage2Count--;
             TestComplete();
         }
         else if (stage == 3)
         {
             //stage 3!
             if (_id == 33)
             {
                 point3_1 = false;
             }
             else if (_id == 45)
             {
                 point3_2 = false;
             }
             else if (_id == 44)
             {
                 point3_3 = false;
             }
             else if (_id == 56)
             {
                 point3_4 = false;
             }
             else if (_id == 68)
             {
                 point3_5 = false;
             }
             else if (_id == 69)
             {
                 point3_6 = false;
             }
             else if (_id == 70)
             {
                 point3_7 = false;
             }
             else if (_id == 58)
             {
                 point3_8 = false;
             }
             else if (_id == 59)
             {
                 point3_9 = false;
             }
             stage3Count--;
             TestComplete();
         }
     }

     void FixedUpdate()
     {
         // Runs only between Begin and the highlight. The countdown uses fixed steps, so 1.0
         // second is 50 steps at a 0.02 s step.
         if (hasStarted && doTimer)
         {
             if (timer <= 0)
             {
                 // The starting block's material color is set directly, and the beep plays only
                 // once because doTimer is cleared here.
                 startingBlock.GetComponent<MeshRenderer>().material.color = startingBlockHighlightedColor;
                 beep.Play();
                 doTimer = false;
             }
             else
             {
                 timer -= Time.fixedDeltaTime;
             }
         }
     }

     /// <summary>
     /// timer is not reset here. If Begin is called again after the highlight, the highlight and
     /// beep repeat on the next fixed step with no delay.
     /// </summary>
     public void Begin()
     {
         hasStarted = true;
         doTimer = true;
     }
}
