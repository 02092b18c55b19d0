/*
 * Keeps a scene's progress flags and references to trigger objects, and stores those flags as
 * PlayerPrefs integers. Save writes a key set to 1 for each flag that is true. Load reads each key
 * back, sets the flag, and puts the matching scene objects into their finished state: it
 * deactivates triggers and calls their component's Load, destroys pickups or inventory items, or
 * switches objects off. Update runs Load once, when started is true, after the timer counts down,
 * and only if the saved-game key reads 1. Each scene lookup in Load sits in its own try block, so
 * a missing object skips only that step.
 */
using UnityEngine;

/// <summary>
/// Because this is a MonoBehaviour, its public fields are serialized and shown in the inspector,
/// grouped under the Header attributes. The trigger references must be assigned there, or at
/// runtime, before Load can act on them.
/// </summary>
public class GlobalVariables : MonoBehaviour
{
    /// <summary>
    /// Save, Load and Update do not read or write this field or the fields under the Room A, Room B
    /// and Outside headers. Reloading progress therefore does not restore them, and they start from
    /// their serialized scene values.
    /// </summary>
    public string area = string.Empty;

    [Header("General")]
    public bool isPaused = false;

    [Header("Room A")]
    public bool RoomAOpen = false;
	public bool roomALightOn = true;

	[Header("Room B")]
	public int specialObject1ColorValue = 0;
	public int specialObject2ColorValue = 0;
	public int specialObject3ColorValue = 0;
	public bool specialObjectPuzzleSolved = false;

	[Header("Outside")]
    public bool isOutside = false;

    /// <summary>
    /// Load switches these scene objects off once their flag's key reads 1. Each object pairs by
    /// number with a tN flag and with the component type whose Load it calls; for example, trigger5
    /// pairs with t5 and SmashVaseController. If a field is unassigned, Load throws inside its try
    /// block, so that trigger stays untouched while its flag is still set to true.
    /// </summary>
    [Header("General Triggers")]
    public GameObject trigger1;
    public GameObject trigger2;
    public GameObject trigger3;
    public GameObject trigger4;
    public GameObject trigger5;
    public GameObject trigger6;
    public GameObject trigger7;
    public GameObject trigger8;
    public GameObject trigger9;
    public GameObject trigger10;
    public GameObject trigger11;
    public GameObject trigger12;
    public GameObject trigger13;
    public GameObject trigger14;
    public GameObject trigger15;
    public GameObject trigger16;
    public GameObject trigger17;
    public GameObject trigger18;

    /// <summary>
    /// Load handles each of trigger19 to trigger31 the same way: it deactivates the object and then
    /// calls PlayMusicTrigger.Load on it.
    /// </summary>
    [Header("Music Triggers")]
    public GameObject trigger19;
    public GameObject trigger20;
    public GameObject trigger21;
    public GameObject trigger22;
    public GameObject trigger23;
    public GameObject trigger24;
    public GameObject trigger25;
    public GameObject trigger26;
    public GameObject trigger27;
    public GameObject trigger28;
    public GameObject trigger29;
    public GameObject trigger30;
    public GameObject trigger31;

    /// <summary>
    /// Most of these are restored through StoryTrigger.Load. trigger51 uses
    /// StoryTriggerOpenLockedRoom instead. For trigger50, its StoryTrigger's objectToAffect is
    /// switched on before anything else.
    /// </summary>
    [Header("Story Triggers")]
    public GameObject trigger32;
    public GameObject trigger33;
    public GameObject trigger34;
    public GameObject trigger35;
    public GameObject trigger36;
    public GameObject trigger37;
    public GameObject trigger38;
    public GameObject trigger39;
    public GameObject trigger40;
    public GameObject trigger41;
    public GameObject trigger42;
    public GameObject trigger43;
    public GameObject trigger44;
    public GameObject trigger45;
    public GameObject trigger46;
    public GameObject trigger47;
    public GameObject trigger48;
    public GameObject trigger49;
    public GameObject trigger50;
    public GameObject trigger51;
    /// <summary>
    /// trigger84 pairs with t84, and trigger1000 and trigger1001 pair with t1000 and t1001. Their
    /// numbers are out of sequence, but Load treats them like the StoryTrigger entries above:
    /// deactivate, then call StoryTrigger.Load.
    /// </summary>
    public GameObject trigger84;
    public GameObject trigger1000;
    public GameObject trigger1001;

    /// <summary>
    /// Paired with t52. Load deactivates it and then calls OutSideExplosionController.Load.
    /// </summary>
    [Header("Trigger Outside Explosion")]
    public GameObject trigger52;

    /// <summary>
    /// Load calls LockKeyScript, DoorOpenClose, SlideDoor and OldChest Load on trigger53 to
    /// trigger56 respectively. Of these four objects, only trigger56 is deactivated first; the
    /// other three stay active.
    /// </summary>
    [Header("Other Game Objects")]
    public GameObject trigger53;
    public GameObject trigger54;
    public GameObject trigger55;
    public GameObject trigger56;

    #region THIS TRIGGERS

    //---------------------------------------------------------------------GENERAL TRIGGERS
    [Header("General Triggers")]
    public bool t1;
    /// <summary>
    /// Each flag here is true only while set at runtime. Save writes it as INITIATE_tN_DONE = 1
    /// only when it is true, and Load sets it back to true when that key reads 1. Nothing in this
    /// class sets a flag back to false.
    /// </summary>
    public bool t2;
    public bool t3;
    public bool t4;
    public bool t5;
    public bool t6;
    public bool t7;
    public bool t8;
    public bool t9;
    public bool t10;
    public bool t12;
    public bool t13;
    public bool t14;
    public bool t15;
    public bool t16;
    public bool t17;
    public bool t18;

    [Header("Music Triggers")]
    public bool t19;
    /// <summary>
    /// t19 to t31 pair by number with trigger19 to trigger31. Load restores every one of them
    /// through PlayMusicTrigger.
    /// </summary>
    public bool t20;
    public bool t21;
    public bool t22;
    public bool t23;
    public bool t24;
    public bool t25;
    public bool t26;
    public bool t27;
    public bool t28;
    public bool t29;
    public bool t30;
    public bool t31;

    [Header("Story Triggers")]
    public bool t32;
    /// <summary>
    /// t32 to t52 pair with trigger32 to trigger52. Further down, t1000 and t1001 pair with
    /// trigger1000 and trigger1001.
    /// </summary>
    public bool t33;
    public bool t34;
    public bool t35;
    public bool t36;
    public bool t37;
    public bool t38;
    public bool t39;
    public bool t40;
    public bool t41;
    public bool t42;
    public bool t43;
    public bool t44;
    public bool t45;
    public bool t46;
    public bool t47;
    public bool t48;
    public bool t49;
    public bool t50;
    public bool t51;
    public bool t52;
    public bool t1000;
    public bool t1001;

    /// <summary>
    /// t53 to t56 pair with trigger53 to trigger56. When loaded, t53, t54 and t56 also destroy the
    /// matching key object held by InventoryController. t55 only restores the slide door.
    /// </summary>
    [Header("Basement lock")]
    public bool t53;

    [Header("Spy room lock")]
    public bool t54;

    [Header("Kitchen slide door")]
    public bool t55;

    [Header("Old chest - Hall A")]
    public bool t56;

    /// <summary>
    /// From t57 on, most flags have no trigger field. Load reaches their objects through
    /// InventoryController fields or by exact GameObject name. Renaming one of those scene objects
    /// stops it being restored, and no error is shown because the exception is caught.
    /// </summary>
    [Header("Water Pipe")]
    public bool t57;

    [Header("Pool Valve")]
    public bool t58;

    [Header("Floor Handle")]
    public bool t59;

    /// <summary>
    /// t60 to t63 map to book1 to book4 on InventoryController. Loading one of these flags destroys
    /// that inventory object.
    /// </summary>
    [Header("Books")]
    public bool t60;
    public bool t61;
    public bool t62;
    public bool t63;

    /// <summary>
    /// t64 to t66 map to mapPiece1 to mapPiece3 on InventoryController, and their objects are
    /// destroyed in the same way on load.
    /// </summary>
    [Header("Map Pieces")]
    public bool t64;
    public bool t65;
    public bool t66;

    /// <summary>
    /// These are restored by finding the objects named "T_ Cave Close" and "T_ Cave Finished" and
    /// calling Load on their CaveClose and CaveFinished components.
    /// </summary>
    [Header("Cave Start and End Triggers")]
    public bool t67;
    public bool t68;

    /// <summary>
    /// t69 to t74 each destroy the object named "Statue N Pickup", with N running from 1 to 6 in
    /// order.
    /// </summary>
    [Header("Statues")]
    public bool t69;
    public bool t70;
    public bool t71;
    public bool t72;
    public bool t73;
    public bool t74;

    /// <summary>
    /// t75 to t80 destroy the six candle pickup objects by name. The names in Load must match the
    /// scene exactly, spelling included.
    /// </summary>
    [Header("Candles")]
    public bool t75;
    public bool t76;
    public bool t77;
    public bool t78;
    public bool t79;
    public bool t80;
    /// <summary>
    /// Load restores t81 by removing two components from the object named "Memory Lever" and
    /// destroying the object named "Floor Move Panel".
    /// </summary>
    [Header("Floor Handle")]
    public bool t81;
    /// <summary>
    /// Load restores t82 by working on the objects named "Valve Controller", "Valve Wheel" and
    /// "Water garden".
    /// </summary>
    [Header("Floor Handle")]
    public bool t82;
    /// <summary>
    /// When loaded, this flag sets both the lever's isOn field and its Animator's IsOn parameter.
    /// </summary>
    [Header("Map Start Lever")]
    public bool t83;
    /// <summary>
    /// t84 is restored through trigger84 in the same way as a StoryTrigger entry.
    /// </summary>
    [Header("")]
    [Header("84 and 85 used for more voice")]
    public bool t84;
    public bool t85;
    [Header("")]
    #endregion

    [Header("")]
    #region THIS POPUPS

    [Header("Popup Things")]
    public bool popup1;
    /// <summary>
    /// These flags are saved under INITIATE_POPUP_N_DONE rather than the tN pattern. Load hides the
    /// objects named "1 Hall B", "2 Underground" and "3 Living Room" in that order.
    /// </summary>
    public bool popup2;
    public bool popup3;
    #endregion

    /// <summary>
    /// t9000 is saved like the other flags. Loading it destroys "Inventory Bag" and sets
    /// InventoryController.canUseInventory to true.
    /// </summary>
    [Header("")]
    #region THIS OTHER

    [Header("Can Use Inventory")]
    public bool t9000;
    #endregion

    /// <summary>
    /// Save, Load and Update do not touch this field.
    /// </summary>
    [Header("END")]
    public bool endTimerDone = false;


    /// <summary>
    /// Arms the delayed automatic Load in Update. Nothing in this class sets it to true. Update
    /// clears it after the countdown, whether or not a saved game exists.
    /// </summary>
    public bool started = false;

    /// <summary>
    /// Seconds left before the load check. It counts down only while started is true and is never
    /// reset. If started is armed again later, the check happens on the very next frame, because
    /// timer is already at or below zero.
    /// </summary>
    public float timer = 0.5f;

    private void Start()
    {
    }

    /// <summary>
    /// Runs at most one load check per arming. For example, with timer at 0.5 and 60 frames per
    /// second, about 30 frames pass before timer reaches zero or below. The key is then checked and
    /// started is cleared.
    /// </summary>
    private void Update()
    {
        if(started)
        {
            // The test is <= 0 rather than == 0 because subtracting frame times jumps past zero
            // and leaves a small negative value.
            if(timer <= 0)
            {
                // GetInt returns 0 for a missing key, so with no saved game the countdown ends
                // without loading. Save does not write this key.
                if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
                {
                    Load();
                }

                // Cleared on both paths so the check does not repeat every frame.
                started = false;
            }
            else
            {
                // Time.deltaTime is scaled by Time.timeScale, so a timeScale of 0 halts this
                // countdown and delays the load.
                timer -= Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Writes one PlayerPrefs integer for each flag that is true. It only ever writes 1; it never
    /// writes 0 and never deletes keys. A key saved once therefore stays 1 even if its flag is
    /// false at a later save, so saved progress only grows. Load reads the same key names, so
    /// renaming a key here needs the same change there.
    /// </summary>
    public void Save()
    {
        print(" --- Saving GV ---");
        #region THIS SAVES

        #region THIS SAVES TRIGGERS

        //Reg Triggers
        if (t1)
        {
            // Key pattern is INITIATE_t<number>_DONE; for example, t1 is stored under
            // INITIATE_t1_DONE.
            PlayerPrefs.SetInt("INITIATE_t1_DONE", 1);
        }
        if (t2)
        {
            PlayerPrefs.SetInt("INITIATE_t2_DONE", 1);
        }
        if (t3)
        {
            PlayerPrefs.SetInt("INITIATE_t3_DONE", 1);
        }
        if (t4)
        {
            PlayerPrefs.SetInt("INITIATE_t4_DONE", 1);
        }
        if (t5)
        {
            PlayerPrefs.SetInt("INITIATE_t5_DONE", 1);
        }
        if (t6)
        {
            PlayerPrefs.SetInt("INITIATE_t6_DONE", 1);
        }
        if (t7)
        {
            PlayerPrefs.SetInt("INITIATE_t7_DONE", 1);
        }
        if (t8)
        {
            PlayerPrefs.SetInt("INITIATE_t8_DONE", 1);
        }
        if (t9)
        {
            PlayerPrefs.SetInt("INITIATE_t9_DONE", 1);
        }
        if (t10)
        {
            PlayerPrefs.SetInt("INITIATE_t10_DONE", 1);
        }
        if (t12)
        {
            PlayerPrefs.SetInt("INITIATE_t12_DONE", 1);
        }
        if (t13)
        {
            PlayerPrefs.SetInt("INITIATE_t13_DONE", 1);
        }
        if (t14)
        {
            PlayerPrefs.SetInt("INITIATE_t14_DONE", 1);
        }
        if (t15)
        {
            PlayerPrefs.SetInt("INITIATE_t15_DONE", 1);
        }
        if (t16)
        {
            PlayerPrefs.SetInt("INITIATE_t16_DONE", 1);
        }
        if (t17)
        {
            PlayerPrefs.SetInt("INITIATE_t17_DONE", 1);
        }
        if (t18)
        {
            PlayerPrefs.SetInt("INITIATE_t18_DONE", 1);
        }

        //Music Triggers
        if (t19)
        {
            // Music and story flags use the same key pattern. Their grouping only affects how the
            // inspector headers lay them out.
            PlayerPrefs.SetInt("INITIATE_t19_DONE", 1);
        }
        if (t20)
        {
            PlayerPrefs.SetInt("INITIATE_t20_DONE", 1);
        }
        if (t21)
        {
            PlayerPrefs.SetInt("INITIATE_t21_DONE", 1);
        }
        if (t22)
        {
            PlayerPrefs.SetInt("INITIATE_t22_DONE", 1);
        }
        if (t23)
        {
            PlayerPrefs.SetInt("INITIATE_t23_DONE", 1);
        }
        if (t24)
        {
            PlayerPrefs.SetInt("INITIATE_t24_DONE", 1);
        }
        if (t25)
        {
            PlayerPrefs.SetInt("INITIATE_t25_DONE", 1);
        }
        if (t26)
        {
            PlayerPrefs.SetInt("INITIATE_t26_DONE", 1);
        }
        if (t27)
        {
            PlayerPrefs.SetInt("INITIATE_t27_DONE", 1);
        }
        if (t28)
        {
            PlayerPrefs.SetInt("INITIATE_t28_DONE", 1);
        }
        if (t29)
        {
            PlayerPrefs.SetInt("INITIATE_t29_DONE", 1);
        }
        if (t30)
        {
            PlayerPrefs.SetInt("INITIATE_t30_DONE", 1);
        }
        if (t31)
        {
            PlayerPrefs.SetInt("INITIATE_t31_DONE", 1);
        }

        //Story Triggers
        if (t32)
        {
            PlayerPrefs.SetInt("INITIATE_t32_DONE", 1);
        }
        if (t33)
        {
            PlayerPrefs.SetInt("INITIATE_t33_DONE", 1);
        }
        if (t34)
        {
            PlayerPrefs.SetInt("INITIATE_t34_DONE", 1);
        }
        if (t35)
        {
            PlayerPrefs.SetInt("INITIATE_t35_DONE", 1);
        }
        if (t36)
        {
            PlayerPrefs.SetInt("INITIATE_t36_DONE", 1);
        }
        if (t37)
        {
            PlayerPrefs.SetInt("INITIATE_t37_DONE", 1);
        }
        if (t38)
        {
            PlayerPrefs.SetInt("INITIATE_t38_DONE", 1);
        }
        if (t39)
        {
            PlayerPrefs.SetInt("INITIATE_t39_DONE", 1);
        }
        if (t40)
        {
            PlayerPrefs.SetInt("INITIATE_t40_DONE", 1);
        }
        if (t41)
        {
            PlayerPrefs.SetInt("INITIATE_t41_DONE", 1);
        }
        if (t42)
        {
            PlayerPrefs.SetInt("INITIATE_t42_DONE", 1);
        }
        if (t43)
        {
            PlayerPrefs.SetInt("INITIATE_t43_DONE", 1);
        }
        if (t44)
        {
            PlayerPrefs.SetInt("INITIATE_t44_DONE", 1);
        }
        if (t45)
        {
            PlayerPrefs.SetInt("INITIATE_t45_DONE", 1);
        }
        if (t46)
        {
            PlayerPrefs.SetInt("INITIATE_t46_DONE", 1);
        }
        if (t47)
        {
            PlayerPrefs.SetInt("INITIATE_t47_DONE", 1);
        }
        if (t48)
        {
            PlayerPrefs.SetInt("INITIATE_t48_DONE", 1);
        }
        if (t49)
        {
            PlayerPrefs.SetInt("INITIATE_t49_DONE", 1);
        }
        if (t50)
        {
            PlayerPrefs.SetInt("INITIATE_t50_DONE", 1);
        }
        if (t51)
        {
            PlayerPrefs.SetInt("INITIATE_t51_DONE", 1);
        }
        if (t52)
        {
            // t52 is written among the story flags here, although its trigger field sits under its
            // own header.
            PlayerPrefs.SetInt("INITIATE_t52_DONE", 1);
        }
        if (t53)
        {
            PlayerPrefs.SetInt("INITIATE_t53_DONE", 1);
        }
        if (t54)
        {
            PlayerPrefs.SetInt("INITIATE_t54_DONE", 1);
        }
        if (t55)
        {
            PlayerPrefs.SetInt("INITIATE_t55_DONE", 1);
        }
        if (t56)
        {
            PlayerPrefs.SetInt("INITIATE_t56_DONE", 1);
        }
        if (t57)
        {
            PlayerPrefs.SetInt("INITIATE_t57_DONE", 1);
        }
        if (t59)
        {
            PlayerPrefs.SetInt("INITIATE_t59_DONE", 1);
        }
        if (t60)
        {
            PlayerPrefs.SetInt("INITIATE_t60_DONE", 1);
        }
        if (t61)
        {
            PlayerPrefs.SetInt("INITIATE_t61_DONE", 1);
        }
        if (t62)
        {
            PlayerPrefs.SetInt("INITIATE_t62_DONE", 1);
        }
        if (t63)
        {
            PlayerPrefs.SetInt("INITIATE_t63_DONE", 1);
        }
        if (t64)
        {
            PlayerPrefs.SetInt("INITIATE_t64_DONE", 1);
        }
        if (t65)
        {
            PlayerPrefs.SetInt("INITIATE_t65_DONE", 1);
        }
        if (t66)
        {
            PlayerPrefs.SetInt("INITIATE_t66_DONE", 1);
        }
        if (t67)
        {
            PlayerPrefs.SetInt("INITIATE_t67_DONE", 1);
        }
        if (t68)
        {
            PlayerPrefs.SetInt("INITIATE_t68_DONE", 1);
        }
        if (t69)
        {
            PlayerPrefs.SetInt("INITIATE_t69_DONE", 1);
        }
        if (t70)
        {
            PlayerPrefs.SetInt("INITIATE_t70_DONE", 1);
        }
        if (t71)
        {
            PlayerPrefs.SetInt("INITIATE_t71_DONE", 1);
        }
        if (t72)
        {
            PlayerPrefs.SetInt("INITIATE_t72_DONE", 1);
        }
        if (t73)
        {
            PlayerPrefs.SetInt("INITIATE_t73_DONE", 1);
        }
        if (t74)
        {
            PlayerPrefs.SetInt("INITIATE_t74_DONE", 1);
        }
        if (t75)
        {
            PlayerPrefs.SetInt("INITIATE_t75_DONE", 1);
        }
        if (t76)
        {
            PlayerPrefs.SetInt("INITIATE_t76_DONE", 1);
        }
        if (t77)
        {
            PlayerPrefs.SetInt("INITIATE_t77_DONE", 1);
        }
        if (t78)
        {
            PlayerPrefs.SetInt("INITIATE_t78_DONE", 1);
        }
        if (t79)
        {
            PlayerPrefs.SetInt("INITIATE_t79_DONE", 1);
        }
        if (t80)
        {
            PlayerPrefs.SetInt("INITIATE_t80_DONE", 1);
        }
        if (t81)
        {
            PlayerPrefs.SetInt("INITIATE_t81_DONE", 1);
        }
        if (t82)
        {
            PlayerPrefs.SetInt("INITIATE_t82_DONE", 1);
        }
        if (t83)
        {
            PlayerPrefs.SetInt("INITIATE_t83_DONE", 1);
        }
        if (t84)
        {
            PlayerPrefs.SetInt("INITIATE_t84_DONE", 1);
        }
        if (t85)
        {
            PlayerPrefs.SetInt("INITIATE_t85_DONE", 1);
        }
        //Popup Things
        if (popup1)
        {
            // Popups use their own key pattern, INITIATE_POPUP_<n>_DONE, which Load reads back
            // with the same spelling.
            PlayerPrefs.SetInt("INITIATE_POPUP_1_DONE", 1);
        }
        if (popup2)
        {
            PlayerPrefs.SetInt("INITIATE_POPUP_2_DONE", 1);
        }
        if (popup3)
        {
            PlayerPrefs.SetInt("INITIATE_POPUP_3_DONE", 1);
        }
        if (t1000)
        {
            // Each key is written on its own, so the order of these writes makes no difference to
            // what Load sees.
            PlayerPrefs.SetInt("INITIATE_t1000_DONE", 1);
        }
        if (t1001)
        {
            PlayerPrefs.SetInt("INITIATE_t1001_DONE", 1);
        }
        #endregion

        #region THIS SAVES OTHER

        //Can Use Inventory
        if (t9000)
        {
            // Kept in a separate region, but written to PlayerPrefs the same way as the trigger
            // flags.
            PlayerPrefs.SetInt("INITIATE_t9000_DONE", 1);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Replays saved progress onto the current scene. For each key reading 1, the flag is set true
    /// before the try block, so the flag is restored even when its scene objects cannot be found.
    /// The scene work then runs inside a try with an empty catch: a missing object or component
    /// skips the rest of that block, and Load moves on to the next key. Each flag block stands on
    /// its own, so their order only sets the order of side effects.
    /// </summary>
    public void Load()
    {
        print(" --- Loading GV ---");

        #region THIS TRY TO PLAY AMBIENT SOUND ON WAKE UP
        // This runs before any flag is restored. GameObject.Find returns null when no active
        // object is named MusicManager, and the exception that follows is caught and logged.
        try
        {
            GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayStoryTrack(3, 0.2f, 1);
        }
        catch
        {
            print("Cant find music manager");
        }
        #endregion


        #region TRIGGERS THAT HAVE BEEN DONE
        //R- Music ------------------------------
        if (PlayerPrefs.GetInt("INITIATE_t1_DONE") == 1)
        {
            // Set before the try, so the flag matches the saved key even if trigger1 is
            // unassigned.
            t1 = true;
            try
            {
                // The object is deactivated before its component's Load runs. GetComponent still
                // works on an inactive GameObject, so the Load call is still reached. If trigger1
                // is missing, SetActive throws and the Load call is skipped.
                trigger1.SetActive(false);
                trigger1.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t2_DONE") == 1)
        {
            t2 = true;
            try
            {
                trigger2.SetActive(false);
                // trigger2 uses HangingTVController. Each block names the exact component type its
                // object carries; if the type does not match, GetComponent returns null and the
                // call throws, which the catch absorbs.
                trigger2.GetComponent<HangingTVController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t3_DONE") == 1)
        {
            t3 = true;
            try
            {
                trigger3.SetActive(false);
                trigger3.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t4_DONE") == 1)
        {
            t4 = true;
            try
            {
                trigger4.SetActive(false);
                trigger4.GetComponent<TurnOnOtherTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t5_DONE") == 1)
        {
            t5 = true;
            try
            {
                trigger5.SetActive(false);
                // trigger5, trigger6, trigger7, trigger10 and trigger17 all restore through
                // SmashVaseController.
                trigger5.GetComponent<SmashVaseController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t6_DONE") == 1)
        {
            t6 = true;
            try
            {
                trigger6.SetActive(false);
                trigger6.GetComponent<SmashVaseController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t7_DONE") == 1)
        {
            t7 = true;
            try
            {
                trigger7.SetActive(false);
                trigger7.GetComponent<SmashVaseController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t8_DONE") == 1)
        {
            t8 = true;
            try
            {
                trigger8.SetActive(false);
                // trigger8, trigger12 and trigger13 restore through PlaySound, while trigger14 and
                // trigger15 use PlayAudioSource.
                trigger8.GetComponent<PlaySound>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t9_DONE") == 1)
        {
            t9 = true;
            try
            {
                trigger9.SetActive(false);
                // The only trigger here restored through RockFallTrigger.
                trigger9.GetComponent<RockFallTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t10_DONE") == 1)
        {
            t10 = true;
            try
            {
                trigger10.SetActive(false);
                trigger10.GetComponent<SmashVaseController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t12_DONE") == 1)
        {
            t12 = true;
            try
            {
                trigger12.SetActive(false);
                trigger12.GetComponent<PlaySound>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t13_DONE") == 1)
        {
            t13 = true;
            try
            {
                trigger13.SetActive(false);
                trigger13.GetComponent<PlaySound>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t14_DONE") == 1)
        {
            t14 = true;
            try
            {
                trigger14.SetActive(false);
                trigger14.GetComponent<PlayAudioSource>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t15_DONE") == 1)
        {
            t15 = true;
            try
            {
                trigger15.SetActive(false);
                trigger15.GetComponent<PlayAudioSource>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t16_DONE") == 1)
        {
            t16 = true;
            try
            {
                trigger16.SetActive(false);
                // Restored through UnlockOfficeDoor once the trigger object is switched off.
                trigger16.GetComponent<UnlockOfficeDoor>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t17_DONE") == 1)
        {
            t17 = true;
            try
            {
                trigger17.SetActive(false);
                trigger17.GetComponent<SmashVaseController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t18_DONE") == 1)
        {
            t18 = true;
            try
            {
                trigger18.SetActive(false);
                // Restored through BasementSpotlight once the trigger object is switched off.
                trigger18.GetComponent<BasementSpotlight>().Load();
            }
            catch
            {
            }
        }

        //R- Music------------------------------
        if (PlayerPrefs.GetInt("INITIATE_t19_DONE") == 1)
        {
            t19 = true;
            try
            {
                trigger19.SetActive(false);
                // trigger19 to trigger31 all restore through PlayMusicTrigger, as trigger1 and
                // trigger3 do.
                trigger19.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t20_DONE") == 1)
        {
            t20 = true;
            try
            {
                trigger20.SetActive(false);
                trigger20.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t21_DONE") == 1)
        {
            t21 = true;
            try
            {
                trigger21.SetActive(false);
                trigger21.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t22_DONE") == 1)
        {
            t22 = true;
            try
            {
                trigger22.SetActive(false);
                trigger22.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t23_DONE") == 1)
        {
            t23 = true;
            try
            {
                trigger23.SetActive(false);
                trigger23.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t24_DONE") == 1)
        {
            t24 = true;
            try
            {
                trigger24.SetActive(false);
                trigger24.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t25_DONE") == 1)
        {
            t25 = true;
            try
            {
                trigger25.SetActive(false);
                trigger25.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t26_DONE") == 1)
        {
            t26 = true;
            try
            {
                trigger26.SetActive(false);
                trigger26.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t27_DONE") == 1)
        {
            t27 = true;
            try
            {
                trigger27.SetActive(false);
                trigger27.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t28_DONE") == 1)
        {
            t28 = true;
            try
            {
                trigger28.SetActive(false);
                trigger28.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t29_DONE") == 1)
        {
            t29 = true;
            try
            {
                trigger29.SetActive(false);
                trigger29.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t30_DONE") == 1)
        {
            t30 = true;
            try
            {
                trigger30.SetActive(false);
                trigger30.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t31_DONE") == 1)
        {
            t31 = true;
            try
            {
                trigger31.SetActive(false);
                trigger31.GetComponent<PlayMusicTrigger>().Load();
            }
            catch
            {
            }
        }

        //R- Story-------------------------
        if (PlayerPrefs.GetInt("INITIATE_t32_DONE") == 1)
        {
            t32 = true;
            try
            {
                trigger32.SetActive(false);
                // trigger32 to trigger50 all restore through StoryTrigger.Load after being
                // deactivated.
                trigger32.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t33_DONE") == 1)
        {
            t33 = true;
            try
            {
                trigger33.SetActive(false);
                trigger33.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t34_DONE") == 1)
        {
            t34 = true;
            try
            {
                trigger34.SetActive(false);
                trigger34.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t35_DONE") == 1)
        {
            t35 = true;
            try
            {
                trigger35.SetActive(false);
                trigger35.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t36_DONE") == 1)
        {
            t36 = true;
            try
            {
                trigger36.SetActive(false);
                trigger36.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t37_DONE") == 1)
        {
            t37 = true;
            try
            {
                trigger37.SetActive(false);
                trigger37.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t38_DONE") == 1)
        {
            t38 = true;
            try
            {
                trigger38.SetActive(false);
                trigger38.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t39_DONE") == 1)
        {
            t39 = true;
            try
            {
                trigger39.SetActive(false);
                trigger39.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t40_DONE") == 1)
        {
            t40 = true;
            try
            {
                trigger40.SetActive(false);
                trigger40.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t41_DONE") == 1)
        {
            t41 = true;
            try
            {
                trigger41.SetActive(false);
                trigger41.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t42_DONE") == 1)
        {
            t42 = true;
            try
            {
                trigger42.SetActive(false);
                trigger42.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t43_DONE") == 1)
        {
            t43 = true;
            try
            {
                trigger43.SetActive(false);
                trigger43.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t44_DONE") == 1)
        {
            t44 = true;
            try
            {
                trigger44.SetActive(false);
                trigger44.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t45_DONE") == 1)
        {
            t45 = true;
            try
            {
                trigger45.SetActive(false);
                trigger45.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t46_DONE") == 1)
        {
            t46 = true;
            try
            {
                trigger46.SetActive(false);
                trigger46.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t47_DONE") == 1)
        {
            t47 = true;
            try
            {
                trigger47.SetActive(false);
                trigger47.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t48_DONE") == 1)
        {
            t48 = true;
            try
            {
                trigger48.SetActive(false);
                trigger48.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t49_DONE") == 1)
        {
            t49 = true;
            try
            {
                trigger49.SetActive(false);
                trigger49.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t50_DONE") == 1)
        {
            t50 = true;
            try
            {
                // Unlike the other story triggers, the StoryTrigger's objectToAffect is activated
                // first. The trigger is then deactivated and Load runs. If trigger50 is missing,
                // this first line throws and none of the three steps happen.
                trigger50.GetComponent<StoryTrigger>().objectToAffect.SetActive(true);
                trigger50.SetActive(false);
                trigger50.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
                // The only trigger block that logs on failure. print writes to the Unity console
                // in the same way as Debug.Log.
                print("t50");
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t51_DONE") == 1)
        {
            t51 = true;
            try
            {
                trigger51.SetActive(false);
                // trigger51 uses StoryTriggerOpenLockedRoom, not StoryTrigger.
                trigger51.GetComponent<StoryTriggerOpenLockedRoom>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t52_DONE") == 1)
        {
            t52 = true;
            try
            {
                trigger52.SetActive(false);
                // Restored through OutSideExplosionController after the object is switched off.
                trigger52.GetComponent<OutSideExplosionController>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t1000_DONE") == 1)
        {
            t1000 = true;
            try
            {
                trigger1000.SetActive(false);
                // t1000 and t1001 are read after t52 and before the lock flags, and are restored
                // in the same way as the StoryTrigger entries.
                trigger1000.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t1001_DONE") == 1)
        {
            t1001 = true;
            try
            {
                trigger1001.SetActive(false);
                trigger1001.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }
        //R- Story --------------------------------

        if (PlayerPrefs.GetInt("INITIATE_t53_DONE") == 1)
        {
            t53 = true;
            try
            {
                // trigger53 stays active here; only its LockKeyScript is told to load. The
                // basement key is destroyed after that call, so if LockKeyScript.Load throws, the
                // key remains in the inventory.
                trigger53.GetComponent<LockKeyScript>().Load();
                // GameObject.Find only returns active objects, so an inactive or renamed
                // InventoryController makes this line throw, and the exception is swallowed.
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().basementKey);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t54_DONE") == 1)
        {
            t54 = true;
            try
            {
                // Same order as t53: the door component loads first, then the spy room key is
                // destroyed. trigger54 itself stays active.
                trigger54.GetComponent<DoorOpenClose>().Load();
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().spyRoomKey);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t55_DONE") == 1)
        {
            t55 = true;
            try
            {
                // Only the slide door is restored; no inventory object is removed for t55.
                trigger55.GetComponent<SlideDoor>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t56_DONE") == 1)
        {
            t56 = true;
            try
            {
                // The only lock-group object that is deactivated before its component's Load.
                // Afterwards the old chest key is destroyed.
                trigger56.SetActive(false);
                trigger56.GetComponent<OldChest>().Load();
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().oldChestKey);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t57_DONE") == 1)
        {
            t57 = true;
            try
            {
                // Only the inventory object is removed. No trigger or component Load takes part
                // for t57, t59 or t60 to t66.
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().waterPipe);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t59_DONE") == 1)
        {
            t59 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().floorHandle);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t60_DONE") == 1)
        {
            t60 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().book1);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t61_DONE") == 1)
        {
            t61 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().book2);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t62_DONE") == 1)
        {
            t62 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().book3);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t63_DONE") == 1)
        {
            t63 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().book4);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t64_DONE") == 1)
        {
            t64 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().mapPiece1);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t65_DONE") == 1)
        {
            t65 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().mapPiece2);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t66_DONE") == 1)
        {
            t66 = true;
            try
            {
                Destroy(GameObject.Find("InventoryController").GetComponent<InventoryController>().mapPiece3);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t67_DONE") == 1)
        {
            t67 = true;

            try
            {
                // Found by exact name, including the space after the underscore.
                GameObject.Find("T_ Cave Close").GetComponent<CaveClose>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t68_DONE") == 1)
        {
            t68 = true;

            try
            {
                GameObject.Find("T_ Cave Finished").GetComponent<CaveFinished>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t69_DONE") == 1)
        {
            t69 = true;

            try
            {
                // Removes the whole pickup object. Object.Destroy takes effect at the end of the
                // current frame, not immediately.
                Destroy(GameObject.Find("Statue 1 Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t70_DONE") == 1)
        {
            t70 = true;

            try
            {
                Destroy(GameObject.Find("Statue 2 Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t71_DONE") == 1)
        {
            t71 = true;

            try
            {
                Destroy(GameObject.Find("Statue 3 Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t72_DONE") == 1)
        {
            t72 = true;

            try
            {
                Destroy(GameObject.Find("Statue 4 Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t73_DONE") == 1)
        {
            t73 = true;

            try
            {
                Destroy(GameObject.Find("Statue 5 Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t74_DONE") == 1)
        {
            t74 = true;

            try
            {
                Destroy(GameObject.Find("Statue 6 Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t75_DONE") == 1)
        {
            t75 = true;

            try
            {
                Destroy(GameObject.Find("Candle 1 Red Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t76_DONE") == 1)
        {
            t76 = true;

            try
            {
                Destroy(GameObject.Find("Candle 2 Green Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t77_DONE") == 1)
        {
            t77 = true;

            try
            {
                Destroy(GameObject.Find("Candle 3 Orange Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t78_DONE") == 1)
        {
            t78 = true;

            try
            {
                Destroy(GameObject.Find("Candle 4 Purple Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t79_DONE") == 1)
        {
            t79 = true;

            try
            {
                Destroy(GameObject.Find("Candle 5 Blue Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t80_DONE") == 1)
        {
            t80 = true;

            try
            {
                // The name string must match the scene object exactly, spelling included, or
                // nothing is destroyed.
                Destroy(GameObject.Find("Candle 6 Torquoise Pickup"));
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t81_DONE") == 1)
        {
            t81 = true;

            try
            {
                // Removing the FloorHandle and BoxCollider components leaves the "Memory Lever"
                // object itself in the scene. Because Destroy is deferred, the second Find still
                // locates the object.
                Destroy(GameObject.Find("Memory Lever").GetComponent<FloorHandle>());
                Destroy(GameObject.Find("Memory Lever").GetComponent<BoxCollider>());
            }
            catch
            {
            }

            // A separate try block, so the panel is still destroyed even if the lever lookup above
            // fails.
            try
            {
                Destroy(GameObject.Find("Floor Move Panel"));
            }
            catch
            {

            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t82_DONE") == 1)
        {
            t82 = true;

            try
            {
                // The five steps for t82 each have their own try block, so a failure in one does
                // not stop the rest.
                Destroy(GameObject.Find("Valve Controller").GetComponent<ValveController>().missingValve);
            }
            catch
            {
            }

            try
            {
                // Destroying the component is deferred to the end of the frame, so the next block
                // can still fetch ValveController and read colliders from it.
                Destroy(GameObject.Find("Valve Controller").GetComponent<ValveController>());
            }
            catch
            {

            }

            try
            {
                Destroy(GameObject.Find("Valve Controller").GetComponent<ValveController>().colliders);
            }
            catch
            {

            }

            try
            {
                // Removes the TurnValve and BoxCollider components, but leaves the "Valve Wheel"
                // object itself in place.
                Destroy(GameObject.Find("Valve Wheel").GetComponent<TurnValve>());
                Destroy(GameObject.Find("Valve Wheel").GetComponent<BoxCollider>());
            }
            catch
            {

            }

            try
            {
                // Removes the whole "Water garden" object rather than only some of its components.
                Destroy(GameObject.Find("Water garden"));
            }
            catch
            {

            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t83_DONE") == 1)
        {
            t83 = true;

            try
            {
                // Sets both the script's isOn field and the Animator's IsOn parameter, so the
                // lever's state and its animation match without the lever being used again.
                GameObject.Find("Map Start Lever").GetComponent<MapStartLever>().isOn = true;
                GameObject.Find("Map Start Lever").GetComponent<Animator>().SetBool("IsOn", true);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t84_DONE") == 1)
        {
            t84 = true;
            try
            {
                // Restored like the StoryTrigger entries: deactivate trigger84, then call its
                // StoryTrigger.Load.
                trigger84.SetActive(false);
                trigger84.GetComponent<StoryTrigger>().Load();
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_POPUP_1_DONE") == 1)
        {
            popup1 = true;
            try
            {
                // Uses SetActive(false) rather than Destroy, so the object stays in the scene.
                // Once it is inactive, GameObject.Find can no longer locate it.
                GameObject.Find("1 Hall B").SetActive(false);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_POPUP_2_DONE") == 1)
        {
            popup2 = true;
            try
            {
                GameObject.Find("2 Underground").SetActive(false);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_POPUP_3_DONE") == 1)
        {
            popup3 = true;
            try
            {
                GameObject.Find("3 Living Room").SetActive(false);
            }
            catch
            {
            }
        }

        if (PlayerPrefs.GetInt("INITIATE_t9000_DONE") == 1)
        {
            t9000 = true;
            try
            {
                // These are separate try blocks, so inventory use is still enabled even when the
                // Inventory Bag object cannot be found.
                Destroy(GameObject.Find("Inventory Bag"));
            }
            catch
            {
            }
            try
            {
                GameObject.Find("InventoryController").GetComponent<InventoryController>().canUseInventory = true;
            }
            catch
            {
            }
        }
        #endregion
    }
}
