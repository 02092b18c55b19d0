/*
 * Shows and hides the areas of the house by toggling whole area roots with SetActive. ChangeArea
 * takes an area name, switches a fixed set of roots on or off for that name and records it in
 * location. Roots that a branch does not name keep their previous state, so the outcome depends on
 * which area was loaded before. Start picks a spawn area from the INITIATE_LOCATION PlayerPrefs
 * key and then forces a baseline in which only the caves and exterior are active; of the
 * ChangeArea branches, only LowerHallA3 writes that key.
 */
using UnityEngine;

public class I2AreaManager : MonoBehaviour
{
    /// <summary>
    /// Holds the last name that ChangeArea matched. It starts as RoomA, and a name with no matching
    /// branch leaves it unchanged.
    /// </summary>
    [Header("VARIABLES")]
    public string location = "RoomA";

    /// <summary>
    /// Each field below is the root of one area. Start calls SetActive on every one of them, so all
    /// must be assigned in the Inspector.
    /// </summary>
    [Header("FLOOR 0")]
    public GameObject basement;
    public GameObject undergroundTunnel;
    public GameObject undergroundRoom;
    public GameObject caves;

    [Header("FLOOR 1")]
    public GameObject pokerRoom;
    public GameObject lowerHall;
    public GameObject fireRoom;
    public GameObject kitchen;
    public GameObject diningRoom;
    public GameObject livingRoom;
    public GameObject garage;
    public GameObject entrance;
    public GameObject spyRoom;

    [Header("FLOOR 2")]
    public GameObject roomA;
    public GameObject upstairsHallA;
    public GameObject kidsRoom;
    public GameObject upstairsHallB;
    public GameObject upperBathroom;
    public GameObject blockedRoom;
    public GameObject laundryRoom;
    public GameObject upstairsRoomB;

    [Header("FLOOR 3")]
    public GameObject attic;
    public GameObject atticBridge;

    [Header("OUTSIDE")]
    public GameObject exterior;

    void Start()
    {
        //--------------------------------------------------//
        // SPAWN POINT FOR FIRST LOAD
        //--------------------------------------------------//

        string level = PlayerPrefs.GetString("INITIATE_LOCATION");

        // Any non-empty stored value, for example LowerHallA3 as written by ChangeArea, leads to
        // ChangeArea with RoomA.
        if (level != string.Empty)
        {
            ChangeArea("RoomA");
        }
        else
        {
            // Maps each listed name to the ChangeArea branch of the same spelling; a name not
            // listed loads nothing.
            switch (level)
            {
                case "RoomA":
                    this.ChangeArea("RoomA");
                    break;
                case "UpperHallA1":
                    this.ChangeArea("UpperHallA1");
                    break;
                case "KidsRoom":
                    this.ChangeArea("KidsRoom");
                    break;
                case "BlockedRoom":
                    this.ChangeArea("BlockedRoom");
                    break;
                case "Bathroom":
                    this.ChangeArea("Bathroom");
                    break;
                case "UpperHallA2":
                    this.ChangeArea("UpperHallA2");
                    break;
                case "AtticBridge":
                    this.ChangeArea("AtticBridge");
                    break;
                case "UpperHallB":
                    this.ChangeArea("UpperHallB");
                    break;
                case "SpyRoom":
                    this.ChangeArea("SpyRoom");
                    break;
                case "LaundryRoom":
                    this.ChangeArea("LaundryRoom");
                    break;
                case "LowerHallA1":
                    this.ChangeArea("LowerHallA1");
                    break;
                case "LowerHallA2":
                    this.ChangeArea("LowerHallA2");
                    break;
                case "End":
                    this.ChangeArea("End");
                    break;
            }
        }
        
        //--------------------------------------------------//
        // DEACTIVATE ALL AREAS
        //--------------------------------------------------//

        basement.SetActive(false);
        // This block runs after the spawn call above, so every interior root that call enabled is
        // switched off again. Start therefore ends with only caves and exterior active, whichever
        // branch ran.
        undergroundTunnel.SetActive(false);
        undergroundRoom.SetActive(false);

        pokerRoom.SetActive(false);
        lowerHall.SetActive(false);
        fireRoom.SetActive(false);
        kitchen.SetActive(false);
        diningRoom.SetActive(false);
        livingRoom.SetActive(false);
        garage.SetActive(false);
        entrance.SetActive(false);
        spyRoom.SetActive(false);

        roomA.SetActive(false);
        upstairsHallA.SetActive(false);
        kidsRoom.SetActive(false);
        upstairsHallB.SetActive(false);
        upperBathroom.SetActive(false);
        blockedRoom.SetActive(false);
        laundryRoom.SetActive(false);
        upstairsRoomB.SetActive(false);

        attic.SetActive(false);
        atticBridge.SetActive(false);

        caves.SetActive(true);
        exterior.SetActive(true);
    }

    //--------------------------------------------------//
    // CHANGE AREA FUNCTION
    //--------------------------------------------------//

    public void ChangeArea(string _name)
    {
        //--------------------------------------------------//
        //END SCENE
        //--------------------------------------------------//

        if (_name == "End")
        {
            // The branches are separate if statements rather than else-if, but each tests a
            // different literal, so at most one runs per call. Like CavesA2, End sets all 24
            // roots, so its result does not depend on the previous area; only entrance, caves and
            // exterior stay on.
            basement.SetActive(false);
            undergroundTunnel.SetActive(false);
            undergroundRoom.SetActive(false);

            pokerRoom.SetActive(false);
            lowerHall.SetActive(false);
            fireRoom.SetActive(false);
            kitchen.SetActive(false);
            diningRoom.SetActive(false);
            livingRoom.SetActive(false);
            garage.SetActive(false);
            entrance.SetActive(true);
            spyRoom.SetActive(false);

            roomA.SetActive(false);
            upstairsHallA.SetActive(false);
            kidsRoom.SetActive(false);
            upstairsHallB.SetActive(false);
            upperBathroom.SetActive(false);
            blockedRoom.SetActive(false);
            laundryRoom.SetActive(false);
            upstairsRoomB.SetActive(false);

            attic.SetActive(false);
            atticBridge.SetActive(false);

            caves.SetActive(true);
            exterior.SetActive(true);

            location = _name;
        }

        //--------------------------------------------------//
        //FLOOR 2
        //--------------------------------------------------//

        if (_name == "RoomA")
        {
            // RoomA shows itself and hall A. It hides the attic, bridge, blocked room, kids room,
            // bathroom, exterior and caves. Any root it does not name keeps its state. For
            // example, after LowerHallA1 the lower hall, basement, living room, kitchen and hall B
            // all stay active.
            roomA.SetActive(true);
            upstairsHallA.SetActive(true);
            atticBridge.SetActive(false);
            attic.SetActive(false);
            blockedRoom.SetActive(false);
            kidsRoom.SetActive(false);
            upperBathroom.SetActive(false);
            exterior.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "UpperHallA1")
        {
            // UpperHallA1 shows hall A with roomA, kids room, bathroom, blocked room and the attic
            // bridge, but keeps the attic itself off. UpperHallA2 differs: it hides roomA, the
            // bridge and the blocked room, and shows hall B and the laundry room instead.
            upstairsHallA.SetActive(true);
            roomA.SetActive(true);
            kidsRoom.SetActive(true);
            atticBridge.SetActive(true);
            attic.SetActive(false);
            upperBathroom.SetActive(true);
            blockedRoom.SetActive(true);
            exterior.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "KidsRoom")
        {
            // KidsRoom leaves hall A untouched, unlike BlockedRoom just below, which also forces
            // hall A on.
            kidsRoom.SetActive(true);
            roomA.SetActive(false);
            attic.SetActive(false);
            upperBathroom.SetActive(false);
            blockedRoom.SetActive(true);
            exterior.SetActive(false);
            kitchen.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "BlockedRoom")
        {
            blockedRoom.SetActive(true);
            upstairsHallA.SetActive(true);
            roomA.SetActive(false);
            attic.SetActive(false);
            upperBathroom.SetActive(false);
            kidsRoom.SetActive(true);
            kitchen.SetActive(false);
            exterior.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "Bathroom")
        {
            // Bathroom keeps hall A on and hides roomA and the attic. It leaves the kids room,
            // blocked room and bridge as the previous area left them.
            upperBathroom.SetActive(true);
            roomA.SetActive(false);
            attic.SetActive(false);
            upstairsHallA.SetActive(true);
            exterior.SetActive(false);
            kitchen.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "UpperHallA2")
        {
            // UpperHallA2 also hides the kitchen, living room, spy room, lower hall and basement.
            // Arriving here from downstairs leaves none of those active, while the poker room,
            // fire room, dining room, garage and entrance keep their state.
            roomA.SetActive(false);
            upstairsHallA.SetActive(true);
            kidsRoom.SetActive(true);
            atticBridge.SetActive(false);
            upperBathroom.SetActive(true);
            blockedRoom.SetActive(false);
            upstairsHallB.SetActive(true);
            kitchen.SetActive(false);
            livingRoom.SetActive(false);
            spyRoom.SetActive(false);
            lowerHall.SetActive(false);
            laundryRoom.SetActive(true);
            upstairsRoomB.SetActive(false);
            basement.SetActive(false);
            caves.SetActive(false);
            exterior.SetActive(false);
            location = _name;
        }

        if (_name == "AtticBridge")
        {
            // AtticBridge is the only branch that turns the attic on; every other branch that
            // names the attic hides it.
            roomA.SetActive(false);
            upstairsHallA.SetActive(true);
            kidsRoom.SetActive(false);
            atticBridge.SetActive(true);
            attic.SetActive(true);
            blockedRoom.SetActive(false);
            exterior.SetActive(false);
            kitchen.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "UpperHallB")
        {
            // UpperHallB shows hall B together with hall A, the spy room, laundry room, room B and
            // lower hall. It hides the bathroom, kitchen, living room, basement and caves.
            upstairsHallB.SetActive(true);
            upperBathroom.SetActive(false);
            upstairsHallA.SetActive(true);
            spyRoom.SetActive(true);
            lowerHall.SetActive(true);
            laundryRoom.SetActive(true);
            upstairsRoomB.SetActive(true);
            caves.SetActive(false);
            basement.SetActive(false);
            caves.SetActive(false);
            kitchen.SetActive(false);
            livingRoom.SetActive(false);
            location = _name;
        }

        if (_name == "UpperRoomB")
        {
            // Like CavesA1 below, UpperRoomB turns the caves on and hall A off. The two differ in
            // two roots: UpperRoomB hides the exterior and forces hall B on, while CavesA1 shows
            // the exterior and leaves hall B alone.
            upstairsHallB.SetActive(true);
            upstairsRoomB.SetActive(true);
            upstairsHallA.SetActive(false);
            caves.SetActive(true);
            laundryRoom.SetActive(true);
            lowerHall.SetActive(false);
            spyRoom.SetActive(false);
            exterior.SetActive(false);
            caves.SetActive(true);
            location = _name;
        }

        if (_name == "SpyRoom")
        {
            // SpyRoom hides hall A, the lower hall, room B and the caves. It does not touch hall
            // B, which stays as the previous area left it.
            spyRoom.SetActive(true);
            upstairsHallA.SetActive(false);
            caves.SetActive(false);
            laundryRoom.SetActive(true);
            lowerHall.SetActive(false);
            upstairsRoomB.SetActive(false);
            caves.SetActive(false);
            location = _name;
        }

        if (_name == "LaundryRoom")
        {
            // LaundryRoom sets only these two roots, so almost everything else stays as the
            // previous area left it.
            laundryRoom.SetActive(true);
            upstairsHallA.SetActive(true);
            location = _name;
        }

        //--------------------------------------------------//
        //FLOOR 1
        //--------------------------------------------------//

        if (_name == "LowerHallA1")
        {
            // LowerHallA1 shows the lower hall, basement, living room, kitchen and hall B. It
            // hides hall A, bathroom, spy room, laundry room, room B, caves, exterior, poker room
            // and fire room.
            lowerHall.SetActive(true);
            basement.SetActive(true);
            upperBathroom.SetActive(false);
            upstairsHallB.SetActive(true);
            upstairsHallA.SetActive(false);
            spyRoom.SetActive(false);
            laundryRoom.SetActive(false);
            upstairsRoomB.SetActive(false);
            caves.SetActive(false);
            livingRoom.SetActive(true);
            kitchen.SetActive(true);
            pokerRoom.SetActive(false);
            exterior.SetActive(false);
            fireRoom.SetActive(false);
            location = _name;
        }

        // LowerHallA2P1 and LowerHallA2P2 differ in only four roots. P1 shows the fire room,
        // living room and entrance and hides the exterior, while P2 does the reverse.
        if (_name == "LowerHallA2P1")
        {
            lowerHall.SetActive(true);
            fireRoom.SetActive(true);
            livingRoom.SetActive(true);
            entrance.SetActive(true);
            kitchen.SetActive(true);
            basement.SetActive(false);
            exterior.SetActive(false);
            pokerRoom.SetActive(false);
            diningRoom.SetActive(false);
            garage.SetActive(false);
            undergroundTunnel.SetActive(false);
            location = _name;
        }

        if (_name == "LowerHallA2P2")
        {
            lowerHall.SetActive(true);
            fireRoom.SetActive(false);
            livingRoom.SetActive(false);
            entrance.SetActive(false);
            kitchen.SetActive(true);
            basement.SetActive(false);
            exterior.SetActive(true);
            pokerRoom.SetActive(false);
            diningRoom.SetActive(false);
            garage.SetActive(false);
            undergroundTunnel.SetActive(false);
            location = _name;
        }

        if (_name == "LowerHallA3")
        {
            lowerHall.SetActive(true);
            basement.SetActive(false);
            livingRoom.SetActive(false);
            kitchen.SetActive(true);
            pokerRoom.SetActive(true);
            exterior.SetActive(true);
            location = _name;
            // This is the only ChangeArea branch that writes INITIATE_LOCATION. On the next Start,
            // that non-empty value makes Start call ChangeArea with RoomA.
            PlayerPrefs.SetString("INITIATE_LOCATION", _name);
        }

        if (_name == "Basement")
        {
            // Basement keeps the lower hall on with the basement. It hides the living room,
            // kitchen, poker room, dining room, garage, exterior and hall B.
            lowerHall.SetActive(true);
            basement.SetActive(true);
            livingRoom.SetActive(false);
            kitchen.SetActive(false);
            pokerRoom.SetActive(false);
            exterior.SetActive(false);
            diningRoom.SetActive(false);
            garage.SetActive(false);
            upstairsHallB.SetActive(false);
            location = _name;
        }

        if (_name == "PokerRoom")
        {
            // PokerRoom matches LowerHallA3 except that it hides the kitchen and exterior and
            // writes nothing to PlayerPrefs.
            lowerHall.SetActive(true);
            basement.SetActive(false);
            livingRoom.SetActive(false);
            kitchen.SetActive(false);
            pokerRoom.SetActive(true);
            exterior.SetActive(false);
            location = _name;
        }

        if (_name == "Kitchen")
        {
            // Kitchen shows the dining room and exterior along with the kitchen. It hides the
            // basement, living room, poker room, garage and hall B.
            lowerHall.SetActive(true);
            basement.SetActive(false);
            livingRoom.SetActive(false);
            kitchen.SetActive(true);
            pokerRoom.SetActive(false);
            exterior.SetActive(true);
            diningRoom.SetActive(true);
            garage.SetActive(false);
            upstairsHallB.SetActive(false);
            location = _name;
        }

        if (_name == "Exterior")
        {
            lowerHall.SetActive(true);
            entrance.SetActive(true);
            exterior.SetActive(true);
            kitchen.SetActive(true);
            basement.SetActive(false);
            livingRoom.SetActive(false);
            fireRoom.SetActive(false);
            pokerRoom.SetActive(false);
            diningRoom.SetActive(true);
            garage.SetActive(false);
            location = _name;
        }

        if (_name == "DinningRoom")
        {
            // DinningRoom turns the lower hall and fire room off. It shows the dining room, living
            // room, garage, entrance, kitchen and exterior.
            lowerHall.SetActive(false);
            livingRoom.SetActive(true);
            fireRoom.SetActive(false);
            exterior.SetActive(true);
            diningRoom.SetActive(true);
            garage.SetActive(true);
            entrance.SetActive(true);
            kitchen.SetActive(true);
            location = _name;
        }

        if (_name == "Garage")
        {
            lowerHall.SetActive(false);
            livingRoom.SetActive(false);
            fireRoom.SetActive(false);
            kitchen.SetActive(false);
            pokerRoom.SetActive(false);
            exterior.SetActive(true);
            diningRoom.SetActive(true);
            garage.SetActive(true);
            upstairsHallB.SetActive(false);
            location = _name;
        }

        if (_name == "Entrance")
        {
            // Entrance hides the lower hall and kitchen but shows the living room, fire room,
            // dining room and exterior. It also forces the caves, basement, poker room, garage,
            // tunnel and hall B off.
            entrance.SetActive(true);
            livingRoom.SetActive(true);
            fireRoom.SetActive(true);
            exterior.SetActive(true);
            diningRoom.SetActive(true);
            garage.SetActive(false);
            undergroundTunnel.SetActive(false);
            upstairsHallB.SetActive(false);
            lowerHall.SetActive(false);
            kitchen.SetActive(false);
            caves.SetActive(false);
            pokerRoom.SetActive(false);
            basement.SetActive(false);
            location = _name;
        }

        if (_name == "LivingRoom")
        {
            // Apart from the two UndergroundTunnel branches, LivingRoom is the only branch that
            // turns the underground tunnel on. Entrance, FireRoom, End, CavesA2 and both
            // LowerHallA2 branches turn it off.
            lowerHall.SetActive(true);
            entrance.SetActive(true);
            livingRoom.SetActive(true);
            fireRoom.SetActive(true);
            exterior.SetActive(false);
            diningRoom.SetActive(true);
            garage.SetActive(false);
            undergroundTunnel.SetActive(true);
            upstairsHallB.SetActive(false);
            kitchen.SetActive(false);
            upstairsHallB.SetActive(false);
            location = _name;
        }

        if (_name == "FireRoom")
        {
            lowerHall.SetActive(false);
            entrance.SetActive(true);
            livingRoom.SetActive(true);
            fireRoom.SetActive(true);
            exterior.SetActive(false);
            diningRoom.SetActive(true);
            garage.SetActive(false);
            undergroundTunnel.SetActive(false);
            location = _name;
        }

        if (_name == "UndergroundTunnelA1")
        {
            // A1 keeps the living room on and the underground room off. A2 swaps them, hiding the
            // living room and showing the underground room.
            undergroundTunnel.SetActive(true);
            livingRoom.SetActive(true);
            lowerHall.SetActive(false);
            entrance.SetActive(false);
            fireRoom.SetActive(false);
            exterior.SetActive(false);
            diningRoom.SetActive(false);
            garage.SetActive(false);
            undergroundRoom.SetActive(false);
            location = _name;
        }

        if (_name == "UndergroundTunnelA2")
        {
            undergroundTunnel.SetActive(true);
            undergroundRoom.SetActive(true);
            livingRoom.SetActive(false);
            lowerHall.SetActive(false);
            entrance.SetActive(false);
            fireRoom.SetActive(false);
            exterior.SetActive(false);
            diningRoom.SetActive(false);
            garage.SetActive(false);
            location = _name;
        }

        if (_name == "CavesA1")
        {
            upstairsRoomB.SetActive(true);
            upstairsHallA.SetActive(false);
            caves.SetActive(true);
            laundryRoom.SetActive(true);
            lowerHall.SetActive(false);
            spyRoom.SetActive(false);
            exterior.SetActive(true);
            location = _name;
        }

        if (_name == "CavesA2")
        {
            //FLOOR2
            upstairsRoomB.SetActive(false);
            // Like End, CavesA2 sets all 24 roots, so its result does not depend on the previous
            // area. It finishes with only the laundry room, caves and exterior active.
            upperBathroom.SetActive(false);
            blockedRoom.SetActive(false);
            upstairsHallA.SetActive(false);

            upstairsHallB.SetActive(false);
            livingRoom.SetActive(false);
            diningRoom.SetActive(false);
            entrance.SetActive(false);
            exterior.SetActive(false);
            fireRoom.SetActive(false);
            laundryRoom.SetActive(true);
            lowerHall.SetActive(false);
            spyRoom.SetActive(false);
            pokerRoom.SetActive(false);
            kitchen.SetActive(false);
            garage.SetActive(false);

            roomA.SetActive(false);
            kidsRoom.SetActive(false);
            caves.SetActive(true);
            basement.SetActive(false);
            undergroundRoom.SetActive(false);
            undergroundTunnel.SetActive(false);
            attic.SetActive(false);
            atticBridge.SetActive(false);
            exterior.SetActive(true);
            location = _name;
        }
    }

    public void DeactivateTrigger(string _triggerName)
    {
        switch(_triggerName)
        {
            case "RoomA":

                break;

            case "UpperHallA1":

                break;

            case "UpperHallA2":

                break;

            case "AtticBridge":

                break;

            case "UpperHallB":

                break;

            case "UpperRoomB":

                break;

            case "KidsRoom":

                break;

            case "BlockedRoom":

                break;

            case "Bathroom":

                break;

            case "SpyRoom":

                break;

            case "LaundryRoom":

                break;

            case "LowerHallA1":

                break;

            case "LowerHallA2":

                break;

            case "LowerHallA3":

                break;

            case "PokerRoom":

                break;

            case "Kitchen":

                break;

            case "Basement":

                break;

            case "Exterior":

                break;

            case "Garage":

                break;

            case "DinningRoom":

                break;

            case "Entrance":

                break;

            case "LivingRoom":

                break;

            case "FireRoom":

                break;

            case "UndergroundTunnelA1":

                break;

            case "UndergroundTunnelA2":

                break;

            case "CavesA1":

                break;

            case "CavesA2":

                break;
        }
    }
}
