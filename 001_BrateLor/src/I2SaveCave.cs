/*
 * Persists and restores the cave's doors, cabinet doors and levers through PlayerPrefs. Save
 * writes one integer per flag under a key built as "INITIATE_" plus the GameObject's name plus a
 * suffix. Load reads the same keys back and pushes each value into both the component field and
 * its Animator parameter. Start calls Load automatically only when the INITIATE_HAS_SAVED_GAME
 * flag reads 1, so scene objects come up in their saved state. Because keys come from object
 * names, Save and Load must see the same names, and two referenced objects sharing a name would
 * share keys.
 */
using UnityEngine;

public class I2SaveCave : MonoBehaviour {
    /// <summary>
    /// Inspector-assigned doors. B1 to B4 are CaveDoor components too and go through the same lock
    /// and open keys. Every one of these must be assigned, because Save and Load dereference each
    /// with no null check. A missing reference throws and stops the method at that point, so later
    /// entries go unsaved or unrestored.
    /// </summary>
    public CaveDoor cd0, cd1, cd2, cd3, cd5, cd6, cd7, cd8, cd9, cd10, cd11, cd12, cdX, B1, B2, B3, B4;
    /// <summary>
    /// Inspector-assigned levers, saved and restored by their isOn flag and their LeverOn Animator
    /// parameter. Like the doors, each must be non-null.
    /// </summary>
    public CaveLever cl2, cl3, cl4, cl5, cl6, cl7, cl8, cl9, clB1, clB2, clB3, clB4;

    // Use this for initialization
    void Start() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install the flag is 0 and
        // Load is skipped, leaving the scene as authored. This class reads the flag but never
        // writes it.
        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1) Load();
    }
	
    /// <summary>
    /// Writes every door, cabinet and lever state in declaration order, each as 1 for true and 0
    /// for false. Nothing here calls PlayerPrefs.Save, so the values sit in PlayerPrefs until Unity
    /// writes them, which it does on application quit.
    /// </summary>
    public void Save() {
        //DOORS

        PlayerPrefs.SetInt("INITIATE_" + cd0.gameObject.name + "_IS_LOCKED", cd0.isLocked ? 1 : 0);
        // The open flag is taken from the Animator's DoorOpen bool rather than the door's isOpen
        // field, so the saved value is the state the animation is in, and Load later sets both
        // from it. Example: a door named "Gate" produces the keys INITIATE_Gate_IS_LOCKED and
        // INITIATE_Gate_IS_OPEN.
        PlayerPrefs.SetInt("INITIATE_" + cd0.gameObject.name + "_IS_OPEN", cd0.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd1.gameObject.name + "_IS_LOCKED", cd1.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd1.gameObject.name + "_IS_OPEN", cd1.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd2.gameObject.name + "_IS_LOCKED", cd2.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd2.gameObject.name + "_IS_OPEN", cd2.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd3.gameObject.name + "_IS_LOCKED", cd3.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd3.gameObject.name + "_IS_OPEN", cd3.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd5.gameObject.name + "_IS_LOCKED", cd5.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd5.gameObject.name + "_IS_OPEN", cd5.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd6.gameObject.name + "_IS_LOCKED", cd6.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd6.gameObject.name + "_IS_OPEN", cd6.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd7.gameObject.name + "_IS_LOCKED", cd7.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd7.gameObject.name + "_IS_OPEN", cd7.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd8.gameObject.name + "_IS_LOCKED", cd8.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd8.gameObject.name + "_IS_OPEN", cd8.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd9.gameObject.name + "_IS_LOCKED", cd9.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd9.gameObject.name + "_IS_OPEN", cd9.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd10.gameObject.name + "_IS_LOCKED", cd10.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd10.gameObject.name + "_IS_OPEN", cd10.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd11.gameObject.name + "_IS_LOCKED", cd11.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd11.gameObject.name + "_IS_OPEN", cd11.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cd12.gameObject.name + "_IS_LOCKED", cd12.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cd12.gameObject.name + "_IS_OPEN", cd12.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + cdX.gameObject.name + "_IS_LOCKED", cdX.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cdX.gameObject.name + "_IS_OPEN", cdX.anim.GetBool("DoorOpen") ? 1 : 0);

        // Cabinets use the same two keys per object as the doors; only their GameObject names keep
        // their entries apart from the doors'.
        PlayerPrefs.SetInt("INITIATE_" + B1.gameObject.name + "_IS_LOCKED", B1.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + B1.gameObject.name + "_IS_OPEN", B1.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + B2.gameObject.name + "_IS_LOCKED", B2.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + B2.gameObject.name + "_IS_OPEN", B2.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + B3.gameObject.name + "_IS_LOCKED", B3.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + B3.gameObject.name + "_IS_OPEN", B3.anim.GetBool("DoorOpen") ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + B4.gameObject.name + "_IS_LOCKED", B4.isLocked ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + B4.gameObject.name + "_IS_OPEN", B4.anim.GetBool("DoorOpen") ? 1 : 0);

        //LEVERS
        PlayerPrefs.SetInt("INITIATE_" + cl2.gameObject.name + "_IS_ON", cl2.isOn ? 1 : 0);
        // Levers store one key each, with the suffix _IS_ON, holding the isOn field rather than
        // the Animator's LeverOn parameter.
        PlayerPrefs.SetInt("INITIATE_" + cl3.gameObject.name + "_IS_ON", cl3.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cl4.gameObject.name + "_IS_ON", cl4.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cl5.gameObject.name + "_IS_ON", cl5.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cl6.gameObject.name + "_IS_ON", cl6.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cl7.gameObject.name + "_IS_ON", cl7.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cl8.gameObject.name + "_IS_ON", cl8.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + cl9.gameObject.name + "_IS_ON", cl9.isOn ? 1 : 0);

        PlayerPrefs.SetInt("INITIATE_" + clB1.gameObject.name + "_IS_ON", clB1.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + clB2.gameObject.name + "_IS_ON", clB2.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + clB3.gameObject.name + "_IS_ON", clB3.isOn ? 1 : 0);
        PlayerPrefs.SetInt("INITIATE_" + clB4.gameObject.name + "_IS_ON", clB4.isOn ? 1 : 0);

    }

    /// <summary>
    /// Mirrors Save: for each object it reads the object's keys and applies them to the component
    /// and its Animator. It does not check the saved-game flag itself. Called directly with no
    /// saved data, it resets every door and cabinet to unlocked and closed and every lever to off,
    /// since missing keys read as 0.
    /// </summary>
    public void Load() {
        // Scratch values reused for each object in turn; isOpen also holds each lever's _IS_ON
        // value further down.
        int isLocked = 0;
        int isOpen = 0;

		//DOORS
		isLocked = PlayerPrefs.GetInt("INITIATE_" + cd0.gameObject.name + "_IS_LOCKED");
		isOpen=PlayerPrefs.GetInt("INITIATE_" + cd0.gameObject.name + "_IS_OPEN");
		// Any nonzero stored value counts as locked. Save writes only 0 or 1, so for its output
		// this reproduces the saved flag.
		if(isLocked==0) cd0.isLocked=false;
		else cd0.isLocked=true;
		// Open requires exactly 1, so a stored 2 would lock a door through the line above but
		// leave it closed here. The Animator parameter and the isOpen field are both set from this
		// one stored value, so they agree after loading.
		if(isOpen==1) cd0.anim.SetBool("DoorOpen", true);
		else cd0.anim.SetBool("DoorOpen", false);
		// Without this line, isOpen would keep whatever value it had before loading while the
		// Animator showed the saved state.
		cd0.isOpen = isOpen == 1;
		
        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd1.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd1.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd1.isLocked = false;
		else cd1.isLocked=true;
        if (isOpen == 1) cd1.anim.SetBool("DoorOpen", true);
		else cd1.anim.SetBool("DoorOpen", false);
        cd1.isOpen = isOpen == 1;
        
        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd2.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd2.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd2.isLocked = false;
		else cd2.isLocked=true;
        if (isOpen == 1) cd2.anim.SetBool("DoorOpen", true);
		else cd2.anim.SetBool("DoorOpen", false);
        cd2.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd3.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd3.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd3.isLocked = false;
		else cd3.isLocked=true;
        if (isOpen == 1) cd3.anim.SetBool("DoorOpen", true);
		else cd3.anim.SetBool("DoorOpen", false);
        cd3.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd5.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd5.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd5.isLocked = false;
		else cd5.isLocked=true;
        if (isOpen == 1) cd5.anim.SetBool("DoorOpen", true);
		else cd5.anim.SetBool("DoorOpen", false);
        cd5.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd6.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd6.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd6.isLocked = false;
		else cd6.isLocked=true;
        if (isOpen == 1) cd6.anim.SetBool("DoorOpen", true);
		else cd6.anim.SetBool("DoorOpen", false);
        cd6.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd7.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd7.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd7.isLocked = false;
		else cd7.isLocked=true;
        if (isOpen == 1) cd7.anim.SetBool("DoorOpen", true);
		else cd7.anim.SetBool("DoorOpen", false);
        cd7.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd8.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd8.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd8.isLocked = false;
		else cd8.isLocked=true;
        if (isOpen == 1) cd8.anim.SetBool("DoorOpen", true);
		else cd8.anim.SetBool("DoorOpen", false);
        cd8.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd9.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd9.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd9.isLocked = false;
		else cd9.isLocked=true;
        if (isOpen == 1) cd9.anim.SetBool("DoorOpen", true);
		else cd9.anim.SetBool("DoorOpen", false);
        cd9.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd10.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd10.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd10.isLocked = false;
		else cd10.isLocked=true;
        if (isOpen == 1) cd10.anim.SetBool("DoorOpen", true);
		else cd10.anim.SetBool("DoorOpen", false);
        cd10.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd11.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd11.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd11.isLocked = false;
		else cd11.isLocked=true;
        if (isOpen == 1) cd11.anim.SetBool("DoorOpen", true);
		else cd11.anim.SetBool("DoorOpen", false);
        cd11.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + cd12.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cd12.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cd12.isLocked = false;
		else cd12.isLocked=true;
        if (isOpen == 1) cd12.anim.SetBool("DoorOpen", true);
		else cd12.anim.SetBool("DoorOpen", false);
        cd12.isOpen = isOpen == 1;

        // cdX is handled exactly like the numbered doors; its keys come from its GameObject name,
        // not from the field name.
        isLocked = PlayerPrefs.GetInt("INITIATE_" + cdX.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cdX.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) cdX.isLocked = false;
		else cdX.isLocked=true;
        if (isOpen == 1) cdX.anim.SetBool("DoorOpen", true);
		else cdX.anim.SetBool("DoorOpen", false);
        cdX.isOpen = isOpen == 1;
        
        /*********************CABINETS**********************************/
        isLocked = PlayerPrefs.GetInt("INITIATE_" + B1.gameObject.name + "_IS_LOCKED");
        // Cabinet block: it handles B1 to B4 exactly as the doors above, reading the keys Save
        // wrote for them.
        isOpen = PlayerPrefs.GetInt("INITIATE_" + B1.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) B1.isLocked = false;
		else B1.isLocked=true;
        if (isOpen == 1) B1.anim.SetBool("DoorOpen", true);
		else B1.anim.SetBool("DoorOpen", false);
        B1.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + B2.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + B2.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) B2.isLocked = false;
		else B2.isLocked=true;
        if (isOpen == 1) B2.anim.SetBool("DoorOpen", true);
		else B2.anim.SetBool("DoorOpen", false);
        B2.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + B3.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + B3.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) B3.isLocked = false;
		else B3.isLocked=true;
        if (isOpen == 1) B3.anim.SetBool("DoorOpen", true);
		else B3.anim.SetBool("DoorOpen", false);
        B3.isOpen = isOpen == 1;

        isLocked = PlayerPrefs.GetInt("INITIATE_" + B4.gameObject.name + "_IS_LOCKED");
        isOpen = PlayerPrefs.GetInt("INITIATE_" + B4.gameObject.name + "_IS_OPEN");
        if (isLocked == 0) B4.isLocked = false;
		else B4.isLocked=true;
        if (isOpen == 1) B4.anim.SetBool("DoorOpen", true);
		else B4.anim.SetBool("DoorOpen", false);
        B4.isOpen = isOpen == 1;

 		//LEVERS
        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl2.gameObject.name + "_IS_ON");
        // The lever's on-state uses the nonzero test, while the LeverOn bool below needs exactly
        // 1. For the 0 or 1 values Save writes, the two agree. Levers get no separate field sync,
        // because isOn is itself the field being restored.
        if (isOpen == 0) cl2.isOn = false;
		else cl2.isOn=true;
        if (isOpen == 1) cl2.anim.SetBool("LeverOn", true);
		else cl2.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl3.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl3.isOn = false;
		else cl3.isOn=true;
        if (isOpen == 1) cl3.anim.SetBool("LeverOn", true);
		else cl3.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl4.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl4.isOn = false;
		else cl4.isOn=true;
        if (isOpen == 1) cl4.anim.SetBool("LeverOn", true);
		else cl4.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl5.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl5.isOn = false;
		else cl5.isOn=true;
        if (isOpen == 1) cl5.anim.SetBool("LeverOn", true);
		else cl5.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl6.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl6.isOn = false;
		else cl6.isOn=true;
        if (isOpen == 1) cl6.anim.SetBool("LeverOn", true);
		else cl6.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl7.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl7.isOn = false;
		else cl7.isOn=true;
        if (isOpen == 1) cl7.anim.SetBool("LeverOn", true);
		else cl7.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl8.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl8.isOn = false;
		else cl8.isOn=true;
        if (isOpen == 1) cl8.anim.SetBool("LeverOn", true);
		else cl8.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + cl9.gameObject.name + "_IS_ON");
        if (isOpen == 0) cl9.isOn = false;
		else cl9.isOn=true;
        if (isOpen == 1) cl9.anim.SetBool("LeverOn", true);
		else cl9.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + clB1.gameObject.name + "_IS_ON");
        if (isOpen == 0) clB1.isOn = false;
		else clB1.isOn=true;
        if (isOpen == 1) clB1.anim.SetBool("LeverOn", true);
		else clB1.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + clB2.gameObject.name + "_IS_ON");
        if (isOpen == 0) clB2.isOn = false;
		else clB2.isOn=true;
        if (isOpen == 1) clB2.anim.SetBool("LeverOn", true);
		else clB2.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + clB3.gameObject.name + "_IS_ON");
        if (isOpen == 0) clB3.isOn = false;
		else clB3.isOn=true;
        if (isOpen == 1) clB3.anim.SetBool("LeverOn", true);
		else clB3.anim.SetBool("LeverOn", false);

        isOpen = PlayerPrefs.GetInt("INITIATE_" + clB4.gameObject.name + "_IS_ON");
        if (isOpen == 0) clB4.isOn = false;
		else clB4.isOn=true;
        // Last restore step. Load returns nothing and reports no errors, so a partial failure
        // shows only as the exception thrown at the first unassigned reference.
        if (isOpen == 1) clB4.anim.SetBool("LeverOn", true);
		else clB4.anim.SetBool("LeverOn", false);
    }
}
