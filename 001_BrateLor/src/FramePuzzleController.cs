/*
 * A frame puzzle that takes three map pieces from the inventory and opens a cabinet once all are
 * placed. PlacePiece is the entry point, and it acts only while InventoryController reports "Frame
 * Puzzle" as the clicked world object. It advances piececounter, updates the frame model, records
 * the piece in GlobalVariables, removes it from the inventory, calls TestComplete and then closes
 * the inventory popup. On completion, TestComplete disables the inventory interaction and the
 * collider before it starts the door tween, the sounds and the story clip.
 */
using UnityEngine;

public class FramePuzzleController : MonoBehaviour
{
    public GameObject cabinetDoor;
    public InventoryController ic;
    public bool isComplete;
    public AudioSource placeSound;
    public AudioSource metalCabinetSound;
    public GameObject piece1;
    public GameObject piece2;
    public GameObject piece3;
    public int piececounter;
    public InventoryOpenClose ioc;
    public BoxCollider box;

    private void Start()
    {
        ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        // Replaces any AudioSource assigned in the Inspector with this object's own AudioSource.
        placeSound = gameObject.GetComponent<AudioSource>();
    }
    public void TestComplete()
    {
        // The test is "at least 3", so a later PlacePiece call that pushes the counter past 3 runs
        // these completion steps again.
        if (piececounter >= 3)
        {
            isComplete = true;
            ioc.enabled = false;
            box.enabled = false;
            metalCabinetSound.Play();
            iTween.RotateBy(cabinetDoor, iTween.Hash("Z", -0.25f, "easeType", "easeInOutBack", "delay", 1f));
            try
            {
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();

            }
            catch
            {
                print("cant find triumph sound");
            }
            try
            {
                GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(48);

            }
            catch
            {
                print("Cant find music manager");
            }
        }
    }
    public void PlacePiece(int _value)
    {

                if (ic.whatWorldObjectClicked == "Frame Puzzle")
                {

                    placeSound.Play();
                    // The visible model follows the count, not which piece was placed. Counts 1
                    // and 2 show piece1 and piece2, and count 3 hides both and shows piece3.
                    piececounter++;
                    if (piececounter == 1)
                    {
                        piece1.SetActive(true);
                    }
                    if (piececounter == 2)
                    {
                        piece2.SetActive(true);
                    }
                    if (piececounter == 3)
                    {
                        piece1.SetActive(false);
                        piece2.SetActive(false);
                        piece3.SetActive(true);
                    }
                    // _value chooses which map piece is consumed and flagged. A value outside 1 to
                    // 3 still advances the counter.
                    if (_value == 1)
                    {
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t64 = true;
                        ic.hasMapPiece1 = false;
                    
                    }
                    if (_value == 2)
                    {
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t65 = true;
                        ic.hasMapPiece2 = false;
                    }
                    if (_value == 3)
                    {
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t66 = true;
                        ic.hasMapPiece3 = false;
                    }

                    TestComplete();
                    ic.InventoryPopupClose();
            }
    }

  


}
