/*
 * Starts music when the player walks into the trigger. Story triggers play through
 * MusicManager.PlayStoryTrack, set the GlobalVariables flag matching their ObjectID id and
 * deactivate for good. Other triggers play through PlayAnytimeTrack and disable their BoxCollider.
 * FixedUpdate re-enables the collider once turnOnTimer runs down, so those triggers can fire
 * again. Start arms that timer, and later re-arms it at 60 seconds.
 */
using UnityEngine;

public class I2PlayMusicTrigger : MonoBehaviour
{
    /// <summary>
    /// Picks the path in OnTriggerEnter: one-shot story trigger or repeatable anytime trigger.
    /// </summary>
    public bool isStoryMusic;
    public bool startTimer;

    /// <summary>
    /// Track index handed unchanged to MusicManager, together with volume and fadeamount.
    /// </summary>
    public int track;

    /// <summary>
    /// Overwritten in Start with this object's own BoxCollider, so an inspector value is replaced.
    /// </summary>
    public BoxCollider bc;
    /// <summary>
    /// Seconds of fixed time before the collider is enabled. The first wait uses this value, and
    /// every later wait uses the 60 written back on expiry.
    /// </summary>
    public float turnOnTimer = 550;
    public float volume = 1;
    public float fadeamount = 0.2f;

    // Use this for initialization
    void Start()
    {
        // bc must exist before FixedUpdate or OnTriggerEnter touch it.
        bc = gameObject.GetComponent<BoxCollider>();
        // Starting the timer here means the collider is enabled once turnOnTimer first expires,
        // even if it was never disabled.
        startTimer = true;
    }

    private void FixedUpdate()
    {
        if (startTimer)
        {
            // Example: after the first 550-second wait the timer is 60, so an anytime trigger
            // re-arms 60 seconds after each play.
            if(turnOnTimer <= 0)
            {
                // Resetting to 60 before the next trigger means later cooldowns are shorter than
                // the first wait.
                turnOnTimer = 60;
                bc.enabled = true;
                startTimer = false;
            }
            else
            {
                // Decrements by the fixed step, so the count is in seconds of game time.
                turnOnTimer -= Time.fixedDeltaTime;
            }
        }
    }

    /// <summary>
    /// Removes the trigger outright, for example when saved progress means it should no longer
    /// fire.
    /// </summary>
    public void Load()
    {
        Destroy(gameObject);
    }

    private void OnTriggerEnter(Collider col)
    {
        // Matches on the collider's object name, not its tag.
        if (col.name == "Player")
        {
            //do music
            if (isStoryMusic)
            {
                // The track starts before the id switch, so it plays even for ids without a case.
                GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayStoryTrack(track, volume, fadeamount);

                //normal story trigger
                switch (gameObject.GetComponent<ObjectID>().id)
                {
                    // Id 0 sets no flag but still plays the track and deactivates.
                    case 0:
                        break;

                    // Besides its flag, id 1 also gives the one-time inventory tip below.
                    case 1:
                        //t1 Welcome to the abyss intro_begin
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 = true;

                        try
                        {
                            // GameObject.Find returns only active objects. Once the bag is
                            // destroyed the call gives null, and the empty catch skips the whole
                            // tip.
                            if(GameObject.Find("Inventory Bag").activeInHierarchy)
                            {
                                // Tells the player how to open the inventory, then turns the
                                // inventory on.
                                GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>().ShowInfoText("Press 'Tab' to use Inventory");
                                GameObject.Find("InventoryController").GetComponent<InventoryController>().canUseInventory = true;
                                // Records that the inventory was unlocked, separate from the t1
                                // story flag.
                                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9000 = true;

                                // Destroying the bag keeps this tip from showing again in the
                                // scene.
                                Destroy(GameObject.Find("Inventory Bag"));
                            }
                            
                        }
                        catch { }
                        
                        break;

                    // Ids 2 to 10 only set their matching flag; there is no case for 11.
                    case 2:
                        //t2 Conveyor belt
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 = true;
                        break;

                    case 3:
                        //t3 putting portal back together
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 = true;
                        break;

                    case 4:
                        //t4 wait here
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 = true;
                        break;

                    case 5:
                        //t5 splunky thinks what he did is wrong?
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 = true;
                        break;

                    case 6:
                        //t6 bag shop
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 = true;
                        break;

                    case 7:
                        //t7 revive
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 = true;
                        break;

                    case 8:
                        //t8 swamp
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 = true;
                        break;

                    case 9:
                        //t9 slve
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 = true;
                        break;

                    case 10:
                        //t10 logs
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10 = true;
                        break;

                    // Ids from 12 on each set the GlobalVariables field named after the id, and
                    // nothing else.
                    case 12:
                        //t12 little boy still here still in snow n shit
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12 = true;
                        break;

                    case 13:
                        //t13 Liberating the trolls
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13 = true;
                        break;

                    case 14:
                        //t14 answer your calls
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14 = true;
                        break;

                    case 15:
                        //t15 machinery
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15 = true;
                        break;

                    case 16:
                        //t16 up steps after prof arcane
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16 = true;
                        break;

                    case 17:
                        //t17 STUMBLING ARND
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17 = true;
                        break;

                    case 18:
                        //t18 friendly trolls have to learn new vocab
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18 = true;
                        break;

                    case 19:
                        //t19 lets go home
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19 = true;
                        break;

                    case 20:
                        //t20 This place is weird for an apprentice
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20 = true;
                        break;

                    case 21:
                        //t21 Hidden treasures
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21 = true;
                        break;

                    case 22:
                        //t22 lower back guardian
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22 = true;
                        break;

                    case 23:
                        //t23 be one with the lizard
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23 = true;
                        break;

                    case 24:
                        //t24 plus ultra
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24 = true;
                        break;

                    case 25:
                        //t25 lizards casino
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25 = true;
                        break;

                    case 26:
                        //t26 unknown trades
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26 = true;
                        break;

                    case 27:
                        //t27 lucky trolls lucky rougou
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27 = true;
                        break;

                    case 28:
                        //t28 free key barrys sentence
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28 = true;
                        break;

                    case 29:
                        //t29 lizard in a crate
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29 = true;
                        break;

                    case 30:
                        //t30 another mining mole
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30 = true;
                        break;

                    case 31:
                        //t31 inventory
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31 = true;
                        break;

                    case 32:
                        //t32 the final riddle
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32 = true;
                        break;

                    case 33:
                        //t33 away baseed off away from zero
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33 = true;
                        break;

                    case 34:
                        //t34 the end dirs song
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34 = true;
                        break;

                    case 35:
                        //t35 Dev room
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35 = true;
                        break;

                    case 36:
                        //t36 express elevator UP as in to the mines
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36 = true;
                        break;

                    case 37:
                        //t37 chase elevator
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37 = true;
                        break;

                    case 38:
                        //t38 DevRoomSong
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38 = true;
                        break;

                    case 39:
                        //t39 entrance dungeon
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39 = true;
                        break;

                    case 40:
                        //t40 mole dungeon, escape the dungeon back to the archivist/prof arcane at the end.
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40 = true;
                        break;

                    case 41:
                        //t41 Pressure Puzzle Start
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41 = true;
                        break;

                    case 42:
                        //t42 Pressure Puzzle Complete
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42 = true;
                        break;

                    case 43:
                        //t43 The Library
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43 = true;
                        break;

                    case 44:
                        //t44 Lizard Dungeon
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44 = true;
                        break;

                    case 45:
                        //t45 Cage Puzzle
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45 = true;
                        break;

                    case 46:
                        //t46 Coliseum
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46 = true;
                        break;

                    case 47:
                        //t47 cursed puzzle begin
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47 = true;
                        break;

                    // Ids 47 and 48 carry the same note but set separate flags.
                    case 48:
                        //t48 cursed puzzle begin
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48 = true;
                        break;

                    case 49:
                        //t49 postion puzzle
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49 = true;
                        break;

                    case 50:
                        //t50 virtual reality
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50 = true;
                        break;

                    case 51:
                        //t51 36a matching song
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51 = true;
                        break;

                    case 52:
                        //t52 Stone Room
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t52 = true;
                        break;

                    case 53:
                        //t53 create a portal
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t53 = true;
                        break;

                    case 54:
                        //t54 pipe button select puzzle
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t54 = true;
                        break;

                    case 55:
                        //t55 answer the riddle
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t55 = true;
                        break;

                    case 56:
                        //t56 voice puzzle
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t56 = true;
                        break;

                    // Ids jump from 56 to 84. Any id with no case, such as 11 or 57 to 83, only
                    // plays the track and deactivates.
                    case 84:
                        //t84 cabinet room
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t84 = true;
                        break;

                    case 85:
                        //t85 cabinet room break
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t85 = true;
                        break;
                }
                // Deactivating stops FixedUpdate and further trigger events, so each story trigger
                // plays its track and sets its flag once per scene.
                gameObject.SetActive(false);
            }
            else
            {
                //non story music trigger
                GameObject.Find("MusicManager").GetComponent<MusicManager>().PlayAnytimeTrack(track, volume, fadeamount);

                //can be played again
                startTimer = true;
                // Disabling the collider blocks re-entry until FixedUpdate's countdown re-enables
                // it.
                bc.enabled = false;
            }
        }
    }

}
