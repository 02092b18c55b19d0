/*
 * Starts the ending when the collider named Player enters. It begins loading the credits, hides
 * the crosshair, marks a cutscene in Globals, starts the end camera sequence and sets five small
 * monsters moving. Start fills any reference left empty in the inspector by finding scene objects
 * by fixed names, and logs a failed lookup instead of throwing.
 */
using UnityEngine;

public class EndTrigger : MonoBehaviour
{
   public LoadCredits lc;

   public Globals globals;

   public vp_SimpleCrosshair crosshair;

   public EndCameraMoveController ecmc;
   public SmallMonsterMove monsterMove1;
   public SmallMonsterMove monsterMove2;
   public SmallMonsterMove monsterMove3;
   public SmallMonsterMove monsterMove4;
   public SmallMonsterMove monsterMove5;

   void Start()
   {
      // A lookup runs only when the field is empty, so inspector assignments take priority.
      if (globals == null)
      {
         try 
         {
            // Find returns null for an unknown name, and the GetComponent call then throws, which
            // the catch turns into a log line. If the object exists but lacks the component, the
            // field stays null with no log.
            globals = GameObject.Find("Globals").GetComponent <Globals>();
         }
         catch
         {
            print ("Cant set globals in " + gameObject.name);
         }
      }

      if (crosshair == null)
      {
         try 
         {
            crosshair = GameObject.Find("Player").GetComponent <vp_SimpleCrosshair>();
         }
         catch
         {
            print ("Cant set crosshair in " + gameObject.name);
         }
      }

      if (monsterMove1 == null)
      {
         try 
         {
            // The five monster objects must be named exactly "Monster Small Move" followed by 1 to
            // 5.
            monsterMove1 = GameObject.Find("Monster Small Move 1").GetComponent <SmallMonsterMove>();
         }
         catch
         {
            print ("no small monster move class 1 found on " + gameObject.name);
         }
      }

      if (monsterMove2 == null)
      {
         try 
         {
            monsterMove2 = GameObject.Find("Monster Small Move 2").GetComponent <SmallMonsterMove>();
         }
         catch
         {
            print ("no small monster move class 2 found on " + gameObject.name);
         }
      }

      if (monsterMove3 == null)
      {
         try 
         {
            monsterMove3 = GameObject.Find("Monster Small Move 3").GetComponent <SmallMonsterMove>();
         }
         catch
         {
            print ("no small monster move class 3 found on " + gameObject.name);
         }
      }

      if (monsterMove4 == null)
      {
         try 
         {
            monsterMove4 = GameObject.Find("Monster Small Move 4").GetComponent <SmallMonsterMove>();
         }
         catch
         {
            print ("no small monster move class 4 found on " + gameObject.name);
         }
      }

      if (monsterMove5 == null)
      {
         try 
         {
            monsterMove5 = GameObject.Find("Monster Small Move 5").GetComponent <SmallMonsterMove>();
         }
         catch
         {
            print ("no small monster move class 5 found on " + gameObject.name);
         }
      }
   }

   void OnTriggerEnter(Collider col)
   {
      if (col.name == "Player")
      {
         // Only this call is guarded. A null reference in any of the steps after it ends the
         // handler at that step.
         try
         {
            lc.Begin();
         }
         catch
         {
            print ("Cant begin loading credits");
         }

         crosshair.Hide = true;

         globals.isCutscene = true;

         // ecmc has no lookup in Start, so it must be assigned in the inspector.
         ecmc.Begin();

         monsterMove1.MoveMonster();
          monsterMove2.MoveMonster();
         monsterMove3.MoveMonster();
          monsterMove4.MoveMonster();
         monsterMove5.MoveMonster();
      }
   }

}
