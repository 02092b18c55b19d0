/*
 * Checks a safe's combination one digit at a time. NumberPressed stores each digit in usedCode at
 * cur. After a full-length entry it compares that entry with safeCode and sets isComplete on a
 * match. SafeButton supplies the digits and SafeHandle reads isComplete. Start must run first,
 * since it allocates usedCode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EasyRoads3D;
using UnityEngine.UI;

public class Safe : MonoBehaviour {
    public PickupUIContoller pc;
    public AudioSource source;
    public AudioClip openSound;
    public AudioClip closeSound;
    public AudioClip openDoubleClip;
    public AudioClip openSoundShort;

    public SafeButton[] codeButtons;
    public SafeHandle handle;
    public Animator safeAnim;                        //This is the animator in charge of the safes door
    public string GUIName = "a safe";
    [Tooltip("The number to input into the safe to open it (3-4 length)")]
    public int[] safeCode;
    private int[] usedCode;
    private int cur;

    public bool isComplete;
    public bool isKey;
    public bool isMeat;
    public bool isLock;
    public bool isHammer;
    public bool isCash;

    void Start(){
        safeAnim = GameObject.Find("Safe Door").GetComponent<Animator>();
        // Anything other than exactly four digits is only logged, and setup carries on.
        if(safeCode.Length < 4 || safeCode.Length > 4){
            Debug.LogError("Your safe code should always have a length of 3");
        }
        usedCode = new int[safeCode.Length];
        if (pc == null){
            try{
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }catch{
                print("cant find global variables");
            }
        }
    }

    public void NumberPressed(int value){
            usedCode[cur] = value;
            cur++;
            // With code {1,2,3,4}, the presses 1,2,3,5 fill usedCode. The fourth press makes cur
            // 4, which triggers the check. It fails at index 3, and everything resets for a fresh
            // try.
            if(cur >= safeCode.Length){
                cur = 0;
                bool correct = true;
                // The loop never exits early, so every slot is reset even after a mismatch.
                for(int i = 0; i < usedCode.Length; i++){
                    if(usedCode[i] != safeCode[i]){
                        correct = false;
                    }
                    usedCode[i] = -1;
                }
                if(correct){
                    Debug.Log("Correct!");
                    isComplete = true;
                }
                else{
                    Debug.Log("Try again.");
                }
            }
    }

    /// <summary>
    /// Any collider entering starts the two-second label. Leaving hides it after one second, and
    /// both coroutines may run at the same time.
    /// </summary>
    void OnTriggerEnter(Collider coll){
        StartCoroutine("Fade");
    }

    void OnTriggerExit(Collider coll){
        StartCoroutine("Unfade");
    }

    IEnumerator Fade(){
        pc.itemText.text = GUIName;
        pc.showItem = true;
        yield return new WaitForSeconds(2);
        pc.showItem = false;
        pc.itemText.text = "";
    }

    IEnumerator Unfade(){
        yield return new WaitForSeconds(1);
        pc.showItem = false;
        pc.itemText.text = "";
    }
}
