/*
 * Turns a click on one keypad button into a digit for its Safe by passing value to NumberPressed.
 * Hovering within range shows GUIName on the pickup canvas and sets canPressE, which Update
 * requires before it acts. Leaving the button clears canPressE.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SafeButton : MonoBehaviour {
    public PickupUIContoller pc;
    public Safe safe;
    public int value;
    private GameObject player;
    public bool canPressE;

    public string GUIName = "Button";

    void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
        if (pc == null){
            try{
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }catch{
                print("cant find global variables");
            }
        }
        if (safe == null){
            try{
                safe = GameObject.Find("Attic Safe").GetComponent<Safe>();
            }catch{
                print("no safe found on " + gameObject.name);
            }
        }
    }

    void Update(){
        // All five conditions must hold: hovered, Fire1 pressed this frame, pointer not on UI,
        // within 2 units of the player, and safe not yet solved. So a solved safe ignores further
        // digits.
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2 && !safe.isComplete){
            safe.NumberPressed(value);
        }
    }
    ////////////////////////////////////////////////////////
    // The following code is used to display text on the UI
    // if the mouse is hovering over a safe button
    ///////////////////////////////////////////////////////

    void OnMouseOver(){
        // Hover range is 2.1 while pressing needs under 2, so between those distances the label
        // shows but clicks do nothing.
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
        canPressE = false;
        if (!EventSystem.current.IsPointerOverGameObject()){
            try{
            pc.itemText.text = "";
            pc.showItem = false;
            }
            catch{
                
            }
        }
    }
    ////////////////////////////////////////////////
    //End of GUI Coderef  
    ///////////////////////////////////////////////    
}
