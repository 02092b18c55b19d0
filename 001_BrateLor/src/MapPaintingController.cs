using UnityEngine;
public class MapPaintingController : MonoBehaviour {
    /// This class handles the logic to complete the map painting puzzle.

    public EndObjectTimer eot; // endobject tiemr of totla timer

    public AudioSource beep; // the audio source that plays the start of map puzzle beep
    public AudioSource successSound; // the audio source that plays on a map puzzle stage complete

    public bool isComplete;
    public int stage = 1; // current stage of the puzzle

    public GameObject startingBlock; // the starting position of the puzzle
    public Color startingBlockOriginalColor; // the original color of the starting position
    public Color startingBlockHighlightedColor; // the color when highliented during for start
    public Animator chest; // this is the chest that becomes openable when the puzzle is complete

    public bool hasStarted; // has the puzzle started
    public bool doTimer; // start the timer that will make the starting block blink.
    public float timer = 1; // the timer that will cont down to make the block blinkl 

    public GameObject[] stage1Blocks; // list of gameobjects that are in the map puzzle staee 1
    public GameObject[] stage2Blocks;// list of gameobjects that are in the map puzzle staee 2
    public GameObject[] stage3Blocks;// list of gameobjects that are in the map puzzle staee 3
    public GameObject[] otherBlocks;// list of gameobjects that are in the map puzzle any stage

    public int stage1Count; // how many blocks act ivate on stage 1
    public int stage2Count;// how many blocks act ivate on stage 2
    public int stage3Count;// how many blocks act ivate on stage 3

    public GameObject bulb1_Off; // the little lights next to the puzzle stage 1 off texture
    public GameObject bulb1_On; // the little lights next to the puzzle stage 1 on texture
    public GameObject bulb2_Off;// the little lights next to the puzzle stage 2 off texture
    public GameObject bulb2_On;// the little lights next to the puzzle 2 on texture
    public GameObject bulb3_Off;// the little lights next to the puzzle 3 off texture
    public GameObject bulb3_On;// the little lights next to the puzzle 3 on texture

    // list of the correct solutions for each block
    public bool point1_1;
    public bool point1_2;
    public bool point1_3;
    public bool point1_4;
    public bool point1_5;
    public bool point1_6;
    public bool point1_7;
    public bool point1_8;
    public bool point1_9;

    public bool point2_1;
    public bool point2_2;
    public bool point2_3;
    public bool point2_4;
    public bool point2_5;
    public bool point2_6;
    public bool point2_7;
    public bool point2_8;

    public bool point3_1;
    public bool point3_2;
    public bool point3_3;
    public bool point3_4;
    public bool point3_5;
    public bool point3_6;
    public bool point3_7;
    public bool point3_8;
    public bool point3_9;
    
    void Awake()
    {
        
    }

    void Start () {
        
    }
    public void TestComplete()
    {
        switch(stage)
        {
            case 1:
                // when we click on a box in map stage 1 we check to see if i9ts the correct map cluster
                if(point1_1 && point1_2 && point1_3 && point1_4 && point1_5 && point1_6 && point1_7 && point1_8 && point1_9 && stage1Count == 9)
                {
                    successSound.Play(); // succes sound
                    bulb1_Off.SetActive(false); // turn of the previous lihgt
                    bulb1_On.SetActive(true); // turnon the actual light
                    foreach (GameObject g1 in stage1Blocks) // now lets go through each block in the cluste rin stage 1 and turn off its on or off component and boxcollider
                    {
                        Destroy(g1.GetComponent<MapButton>());
                        Destroy(g1.GetComponent<BoxCollider>());
                    }
                    stage += 1; // increase to the next stage  for puzzle
                }
                break;
            case 2:
                if (point2_1 && point2_2 && point2_3 && point2_4 && point2_5 && point2_6 && point2_7 && point2_8 && stage2Count == 8)
                {
                    successSound.Play(); // succes sound
                    bulb2_Off.SetActive(false); // turn of the previous lihgt
                    bulb2_On.SetActive(true); // turnon the actual light
                    foreach (GameObject g2 in stage2Blocks) // now lets go through each block in the cluste rin stage 2 and turn off its on or off component and boxcollider
                    {
                        Destroy(g2.GetComponent<MapButton>());
                        Destroy(g2.GetComponent<BoxCollider>());
                    }
                    stage += 1; // increase to the next stage  for puzzle
                }
                break;
            case 3:
                if (point3_1 && point3_2 && point3_3 && point3_4 && point3_5 && point3_6 && point3_7 && point3_8 && point3_9 && stage3Count == 9)
                {
                    try
                    {
                        GameObject unlocker = GameObject.Find("Unlocker");
                        unlocker.GetComponent<AchievementUnlocker>().UnlockAchivementValue(17);
                    }
                    catch
                    {
                        print("Cant find unlocked");
                    }
                    
                    successSound.Play(); // succes sound
                    bulb3_Off.SetActive(false); // turn of the previous lihgt
                    bulb3_On.SetActive(true); // turnon the actual light
                    foreach (GameObject g3 in stage3Blocks) // now lets go through each block in the cluste rin stage 3 and turn off its on or off component and boxcollider
                    {
                        Destroy(g3.GetComponent<MapButton>());
                        Destroy(g3.GetComponent<BoxCollider>());
                    }
                    foreach (GameObject g4 in otherBlocks) // now lets go through extra blocks if need be and turn off its on or off component and boxcollider
                    {
                        Destroy(g4.GetComponent<MapButton>());
                        Destroy(g4.GetComponent<BoxCollider>());
                    }
                    stage += 1; // increase to the next stage  for puzzle
                    chest.SetBool("ChestOpen", true); // open the chest which gives teh player a key to open the main front door
                    chest.gameObject.GetComponent<AudioSource>().Play(); // play chest sound
                    isComplete = true; // the map painting is complete.
                    try
                    {
                        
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
                        
                        GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayStoryTrack(3, .2f, 1);
                    }
                    catch
                    {
                        print("Cant find music manager");
                    }
                    try
                    {
                        chest.gameObject.GetComponent<OldChest>().lockedSound = null;
                        chest.gameObject.GetComponent<OldChest>().GUIName = string.Empty;
                        Destroy(chest.gameObject.GetComponent<BoxCollider>());

                    }
                    catch
                    {
                        print("ERROR in map paionting controller removing chest BC and Script");
                    }
                    eot.startingWait = true;
                    try
                    {
                        GameObject[] saveStops = GameObject.FindGameObjectsWithTag("Save");
                        foreach(GameObject save in saveStops)
                        {
                            Destroy(save.GetComponent<BoxCollider>());
                            Destroy(save.GetComponent<SavePopUp>());
                        }
                    }
                    catch
                    {
                        print("Error removiong save popups and box collider on saves");
                    }
                    try
                    {

                        Destroy(GameObject.Find("_Music Triggers"));
                    }
                    catch
                    {
                        print("Error removiong_Music Triggers");
                    }
                    



                }
                break;
        }
    }
    public void Activate(int _id)
    {
        // this method is called when we turn a box on, the id is the box we turned on
        switch( stage )
        {
            case 1:
                // if we turned on box id then turn that specfici point # to true, run through TestComlete, imcrease the count for stage 1.
                if ( _id == 13 )
                {
                    point1_1 = true;
                }
                else if( _id == 25 )
                {
                    point1_2 = true;
                }
                else if( _id == 37 )
                {
                    point1_3 = true;
                }
                else if( _id == 49 )
                {
                    point1_4 = true;
                }
                else if( _id == 61 )
                {
                    point1_5 = true;
                }
                else if( _id == 62 )
                {
                    point1_6 = true;
                }
                else if( _id == 63 )
                {
                    point1_7 = true;
                }
                else if( _id == 64 )
                {
                    point1_8 = true;
                }
                else if( _id == 65 )
                {
                    point1_9 = true;
                }
                stage1Count += 1;
                TestComplete();
                break;
            case 2:
                // if we turned on box id then turn that specfici point # to true, run through TestComlete, imcrease the count for stage 2.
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
                stage2Count += 1;
                TestComplete();
                break;
            case 3:
                // if we turned on box id then turn that specfici point # to true, run through TestComlete, imcrease the count for stage 3.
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
                stage3Count += 1;
                TestComplete();
                break;
        }
    }
    public void Deactivate(int _id)
    {
        // this method is called when we turn a box off, the id is the box we turned off
        switch (stage)
        {
            case 1:
                // if we turned off box id then turn that specfici point # to false, run through TestComlete, decrease the count for stage 1.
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
                stage1Count -= 1;
                TestComplete();
                break;
            case 2:
                // if we turned off box id then turn that specfici point # to false, run through TestComlete, decrease the count for stage 2.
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
                stage2Count -= 1;
                TestComplete();
                break;
            case 3:
                // if we turned off box id then turn that specfici point # to false, run through TestComlete, decrease the count for stage 3.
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
                stage3Count -= 1;
                TestComplete();
                break;
        }
    }
    void FixedUpdate()
    {
        // if we are currently active then make the first block blink
        if (hasStarted)
        {
            if(doTimer)
            {
                if (timer <= 0)
                {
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
    }
    public void Begin()
    {
        // starts the puzzle and the timer for highlighting the starting block
        hasStarted = true;
        doTimer = true;
    }
}
