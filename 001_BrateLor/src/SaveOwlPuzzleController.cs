/*
 * Persists the owl puzzle in PlayerPrefs and restores it. Save reads each of the eight owls' ready
 * flag and rotation count, plus the puzzle-complete flag, from the OwlController found in Start,
 * and writes them under fixed keys. Load reads the same keys back. It rebuilds each owl's facing
 * by turning it relative to its current orientation, so it expects the owls to still be in their
 * starting pose. When the stored puzzle is complete, Load also opens both cabinet doors, strips
 * the owls' RotateOwl and collider components and shows six statue bases through src. Load does
 * nothing unless INITIATE_HAS_SAVED_GAME is 1.
 */
using UnityEngine;

public class SaveOwlPuzzleController : MonoBehaviour
{
    /// <summary>
    /// Start replaces this with the component on the object named Owl Puzzle Controller, so a value
    /// set in the Inspector does not survive. Save and Load read all owl state through it.
    /// </summary>
    public OwlController oc;
    /// <summary>
    /// Not assigned in this class. Load uses it only in the puzzle-complete branch, inside a try,
    /// so a missing reference there only prints a message.
    /// </summary>
    public StatueReturnController src;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only finds active objects with this exact name. If none exists it
        // returns null, the chained GetComponent throws, and oc keeps its previous value.
        oc = GameObject.Find("Owl Puzzle Controller").GetComponent<OwlController>();
    }

    /// <summary>
    /// Writes each value in its own try block, so one failing read, such as a null owl, prints a
    /// numbered message and the remaining owls are still saved.
    /// </summary>
    public void Save() {
        // Every key is deleted before anything is written because most blocks below write only for
        // some values. A key that is not rewritten then reads back as the PlayerPrefs default of
        // 0, not as a value left over from an earlier save.
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_1_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_2_READY");
		PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_3_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_4_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_5_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_6_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_7_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_8_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_PUZZLE_COMPLETE");


        // Scratch values shared by all seventeen blocks below; each block overwrites the one it
        // uses before reading it.
        bool ready = false;
        int owlCount = 0;
        // Error messages are numbered 1 to 17 in block order. Odd numbers up to 15 are the ready
        // flags of owls 1 to 8, even numbers up to 16 are their counts, and 17 is the completion
        // flag.
        try
        {
        ready = oc.owl1.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_READY",1);
        } 
        else 
        {
           // Owl 1 stores 0 explicitly. Owls 2 to 8 write only when ready and rely on the deleted
           // key reading back as 0, which Load treats the same way.
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_READY",0);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 1");
        }

        try
        {
        owlCount = oc.owl1.currentCount;
        // Only counts 1 to 4 are written, each as itself. Any other value, 0 included, leaves the
        // key deleted, so it reads back as 0 and Load then leaves currentCount untouched.
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 2");
        }

        // Owls 2 to 8 follow one pattern: the ready flag is written only when true, and the count
        // only when it is 1 to 4.
        try
        {
        ready = oc.owl2.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 3");
        }

        try
        {
        owlCount = oc.owl2.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 4");
        }

        try
        {
        ready = oc.owl3.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 5");
        }

        try
        {
        owlCount = oc.owl3.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 6");
        }

        try
        {
        ready = oc.owl4.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 7");
        }
        
        try
        {
        owlCount = oc.owl4.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 8");
        }

        try
        {
        ready = oc.owl5.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 9");
        }

        try
        {
        owlCount = oc.owl5.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 10");
        }

        try
        {
        ready = oc.owl6.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 11");
        }
        try
        {
        owlCount = oc.owl6.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 12");
        }

        try
        {
        ready = oc.owl7.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 13");
        }

        try
        {
        owlCount = oc.owl7.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 14");
        }

        try
        {
        ready = oc.owl8.isReady;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_READY",1);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 15");
        }

        try
        {
        owlCount = oc.owl8.currentCount;
        switch (owlCount)
        {
           case 1:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT",1);
              break;
           case 2:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT",2);
              break;
           case 3:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT",3);
              break;
           case 4:
              PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT",4);
              break;
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 16");
        }

        try
        {
        // Unlike the per-owl flags, completion is written in both cases, as 1 or 0.
        ready = oc.owlPuzzleComplete;
        if (ready == true) 
        {
           PlayerPrefs.SetInt("INITIATE_OWL_PUZZLE_COMPLETE",1);
        } else {
           PlayerPrefs.SetInt("INITIATE_OWL_PUZZLE_COMPLETE",0);
        }
        }
        catch
        {
          print("Error saving owl puzzle controller 17");
        }

        
    }

    /// <summary>
    /// Restores owls 1 to 8 in order, then the completion state. Nothing here is wrapped in try, so
    /// a null oc or owl throws and stops every step after it. Since Start fills oc, Load must run
    /// after Start.
    /// </summary>
    public void Load() 
	{
        // GetInt returns 0 for a missing key, so without a saved game nothing below runs and the
        // scene keeps its current state.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
        int loadInt = 0;

        // Any value other than 1, including a missing key, sets the owl to not ready.
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_1_READY");
        if (loadInt == 1) 
        {
		    oc.owl1.isReady = true;
        } else 
        {
            oc.owl1.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT");
        // Count 1 is the starting pose, so that case only sets currentCount; counts 2 to 4 also
        // turn the owl. A stored 0, or any value outside 1 to 4, matches no case and leaves both
        // the count and the rotation as they are.
        switch (loadInt)
        {
        case 1:
            oc.owl1.currentCount = loadInt;
            break;
        case 2:
            oc.owl1.currentCount = loadInt;
            // iTween.RotateBy takes amounts as fractions of a full turn, so y 0.25 is 90 degrees.
            // Count 3 gives 0.5 (180 degrees) and count 4 gives 0.75 (270 degrees): a quarter turn
            // per step past 1. The turn is added to the owl's current rotation with zero duration,
            // so each call adds to whatever rotation the owl already has.
            iTween.RotateBy(oc.owl1.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl1.currentCount = loadInt;
            iTween.RotateBy(oc.owl1.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl1.currentCount = loadInt;
            iTween.RotateBy(oc.owl1.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        // Owls 2 to 8 repeat the owl 1 steps with their own keys.
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_2_READY");
        if (loadInt == 1) 
        {
            oc.owl2.isReady = true;
        } else 
        {
            oc.owl2.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl2.currentCount = loadInt;
            break;
        case 2:
            oc.owl2.currentCount = loadInt;
            iTween.RotateBy(oc.owl2.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl2.currentCount = loadInt;
            iTween.RotateBy(oc.owl2.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl2.currentCount = loadInt;
            iTween.RotateBy(oc.owl2.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_3_READY");
        if (loadInt == 1) 
        {
		    oc.owl3.isReady = true;
        } else 
        {
            oc.owl3.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl3.currentCount = loadInt;
            break;
        case 2:
            oc.owl3.currentCount = loadInt;
            iTween.RotateBy(oc.owl3.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl3.currentCount = loadInt;
            iTween.RotateBy(oc.owl3.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl3.currentCount = loadInt;
            iTween.RotateBy(oc.owl3.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_4_READY");
        if (loadInt == 1) 
        {
		    oc.owl4.isReady = true;
        } else 
        {
            oc.owl4.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl4.currentCount = loadInt;
            break;
        case 2:
            oc.owl4.currentCount = loadInt;
            iTween.RotateBy(oc.owl4.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl4.currentCount = loadInt;
            iTween.RotateBy(oc.owl4.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl4.currentCount = loadInt;
            iTween.RotateBy(oc.owl4.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_5_READY");
        if (loadInt == 1) 
        {
		    oc.owl5.isReady = true;
        } else 
        {
            oc.owl5.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl5.currentCount = loadInt;
            break;
        case 2:
            oc.owl5.currentCount = loadInt;
            iTween.RotateBy(oc.owl5.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl5.currentCount = loadInt;
            iTween.RotateBy(oc.owl5.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl5.currentCount = loadInt;
            iTween.RotateBy(oc.owl5.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_6_READY");
        if (loadInt == 1) 
        {
		    oc.owl6.isReady = true;
        } else 
        {
            oc.owl6.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl6.currentCount = loadInt;
            break;
        case 2:
            oc.owl6.currentCount = loadInt;
            iTween.RotateBy(oc.owl6.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl6.currentCount = loadInt;
            iTween.RotateBy(oc.owl6.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl6.currentCount = loadInt;
            iTween.RotateBy(oc.owl6.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_7_READY");
        if (loadInt == 1) 
        {
		    oc.owl7.isReady = true;
        } else 
        {
            oc.owl7.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl7.currentCount = loadInt;
            break;
        case 2:
            oc.owl7.currentCount = loadInt;
            iTween.RotateBy(oc.owl7.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl7.currentCount = loadInt;
            iTween.RotateBy(oc.owl7.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl7.currentCount = loadInt;
            iTween.RotateBy(oc.owl7.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_8_READY");
        if (loadInt == 1) 
        {
            oc.owl8.isReady = true;
        } else 
        {
            oc.owl8.isReady = false;
        }
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT");
        switch (loadInt)
        {
        case 1:
            oc.owl8.currentCount = loadInt;
            break;
        case 2:
            oc.owl8.currentCount = loadInt;
            iTween.RotateBy(oc.owl8.gameObject,iTween.Hash("y",0.25f,"time",0f));
            break;
        case 3:
            oc.owl8.currentCount = loadInt;
            iTween.RotateBy(oc.owl8.gameObject,iTween.Hash("y",0.5f,"time",0f));
            break;
        case 4:
            oc.owl8.currentCount = loadInt;
            iTween.RotateBy(oc.owl8.gameObject,iTween.Hash("y",0.75f,"time",0f));
            break;
        }

        // Only a stored 1 changes anything here. Otherwise owlPuzzleComplete and the doors keep
        // their current values.
        loadInt = PlayerPrefs.GetInt ("INITIATE_OWL_PUZZLE_COMPLETE");
        if (loadInt == 1)
        {
        oc.owlPuzzleComplete = true;
        // Each door is unlocked and its Animator bool DoorOpen is set before its door script is
        // destroyed. Unity defers Destroy until the end of the current frame, so the script
        // instance is still valid for these writes.
        oc.lcd.isLocked = false;
        oc.lcd.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);
        Destroy(oc.lcd.gameObject.GetComponent<LeftCabinetDoor>());
        oc.rcd.isLocked = false;
        oc.rcd.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);
        Destroy(oc.rcd.gameObject.GetComponent<RightCabinetDoor>());
        // Strips RotateOwl and BoxCollider from all eight owls. This runs after their counts and
        // rotations have been restored above.
        Destroy(oc.owl1.GetComponent<RotateOwl>());
        Destroy(oc.owl1.GetComponent<BoxCollider>());
        Destroy(oc.owl2.GetComponent<RotateOwl>());
        Destroy(oc.owl2.GetComponent<BoxCollider>());
        Destroy(oc.owl3.GetComponent<RotateOwl>());
        Destroy(oc.owl3.GetComponent<BoxCollider>());
        Destroy(oc.owl4.GetComponent<RotateOwl>());
        Destroy(oc.owl4.GetComponent<BoxCollider>());
        Destroy(oc.owl5.GetComponent<RotateOwl>());
        Destroy(oc.owl5.GetComponent<BoxCollider>());
        Destroy(oc.owl6.GetComponent<RotateOwl>());
        Destroy(oc.owl6.GetComponent<BoxCollider>());
        Destroy(oc.owl7.GetComponent<RotateOwl>());
        Destroy(oc.owl7.GetComponent<BoxCollider>());
        Destroy(oc.owl8.GetComponent<RotateOwl>());
        Destroy(oc.owl8.GetComponent<BoxCollider>());

        // The statue bases are in their own try, so a missing src or base prints one message.
        // Bases activated before the failing one stay active.
        try
        {
            src.statue1Base.SetActive(true);
            src.statue2Base.SetActive(true);
            src.statue3Base.SetActive(true);
            src.statue4Base.SetActive(true);
            src.statue5Base.SetActive(true);
            src.statue6Base.SetActive(true);
        }
        catch
        {
            print("Error loading bases inside owl controller");
        }
    }
        }
    }
}
