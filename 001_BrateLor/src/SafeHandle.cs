/*
 * Drives the safe's handle. A click checks the linked Safe's isComplete and either plays
 * lockedSound or starts opening. Opening is split across two methods: Update sets shouldOpen and
 * plays safe.openSound through safe.source. FixedUpdate then counts openTimer down and sets
 * isOpened on the door animator once the timer runs out. Start fills any unassigned reference by
 * scene name.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SafeHandle : MonoBehaviour {
    public PickupUIContoller pc;
    public Animator safeAnim;
    public Safe safe;
    private GameObject player;
    public Animator anim;
    public bool shouldOpen;
    public float openTimer = 1f;
    public AudioSource lockedSound;

    public bool canPressE;

    public string GUIName = "Pull";

    void Start(){
        player = GameObject.FindGameObjectWithTag("Player");
        if (safe == null){
            try{
                safe = GameObject.Find("Safe").GetComponent<Safe>();
            }catch{
                print("no safe found on " + gameObject.name);
            }
        }
        if (anim == null){
            try{
                anim = gameObject.GetComponent<Animator>();
            }catch{
                print("no safe found on " + gameObject.name);
            }
        }
        if(safeAnim == null){
            try{
                safeAnim = GameObject.Find("Safe Door").GetComponent<Animator>();
            }catch{
                print("no animator found on " + gameObject.name);
            }
        }
        if (pc == null){
            try{
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }catch{
                print("cant find global variables");
            }
        }
    }

    void Update(){
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2){
            if (!safe.isComplete){
                // Both branches set Used, so the handle animates whether or not the code was
                // entered.
                anim.SetBool("Used", true);
                lockedSound.Play();
            }
            else{
                shouldOpen = true;  //let the fixedUpdate know that it's time to open the safe
                anim.SetBool("Used", true);
                safe.source.clip = safe.openSound;
                safe.source.Play();
            }
        }
    }

    void FixedUpdate(){
        if (shouldOpen){
            // With openTimer at 1 and a fixedDeltaTime of 0.02, about 50 physics steps pass before
            // the door opens. openTimer is not restored afterwards, so a later open needs only one
            // step.
            if(openTimer <= 0f){
                shouldOpen = false;
                safeAnim.SetBool("isOpened", true);
            }else{
                openTimer -= Time.fixedDeltaTime;
            }
        }
    }

    ////////////////////////////////////////////////////////
    // The following code is used to display text on the UI
    // if the mouse is hovering over the handle
    ///////////////////////////////////////////////////////

    void OnMouseOver(){
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1){
            try{
            pc.itemText.text = GUIName;
            pc.showItem = true;
            }
            catch{

            }
            canPressE = true;
        }
    }

    void OnMouseExit(){
        // Guarded by canPressE, so leaving a handle that was never hovered in range leaves the
        // label alone.
        if (canPressE){
            try{
            pc.itemText.text = "";
            pc.showItem = false;
            }
            catch{
                
            }
            canPressE = false;
        }
    }
    ////////////////////////////////////////////////
    //End of GUI Coderef  
    ///////////////////////////////////////////////    

    /// <summary>
    /// Sets off the animation
    /// Called Externally!
    /// </summary>
    public void SetOff(){
        // Update only ever sets Used to true, so this is the only shown way back to false.
        anim.SetBool("Used", false);
    }

}
