// P11, P12: the game scene with the cutscene cameras (CustceneCameraController) that the spy room
// switches and the map painting lever play, and the controllers it finds by name at its start.
using System.Linq;
using UnityEngine;

public abstract class P11P12CutsceneScene : G1G4ItemsScene
{
    protected readonly CustceneCameraController ccc;
    protected readonly MapPaintingController map;
    protected readonly AudioSource triumph;

    protected P11P12CutsceneScene()
    {
        triumph = Source(Obj("Triumph"), Clip("fanfare"));
        // the candle places the candle puzzle controller takes over as it wakes
        foreach (string c in new[] { "Red", "Green", "Orange", "Purple", "Blue", "Torquoise" })
        {
            GameObject place = Obj(c + " On " + c, new Vector3(40, 0, 40));
            place.AddComponent<PickupItem>();
            place.AddComponent<InventoryOpenClose>();
        }
        Add<CandlePuzzleController>("Candle Puzzle Controller");
        map = Add<MapPaintingController>("Map Painting Controller");
        ccc = Add<CustceneCameraController>("CutsceneCamerasController");
        foreach (var f in typeof(CustceneCameraController).GetFields().Where(f => f.FieldType == typeof(Camera) && f.Name != "playerCam"))
            f.SetValue(ccc, Add<Camera>(f.Name));
        ccc.hallB = Obj("Hall B"); ccc.livingRoom = Obj("Living Room"); ccc.entrance = Obj("Entrance");
        ccc.spyRoom = Obj("Spy Room");
        ccc.spyRoom.SetActive(false);
        ccc.entrance.SetActive(false);
        ccc.ic = ic; ccc.gv = gv; ccc.smm = smm;
    }

    /// <summary>The player's view handed to a cutscene camera: the player, crosshair and prompts off.</summary>
    protected bool InCutscene(Camera cam)
    {
        return cam.enabled && !Camera.main && !player.GetComponent<vp_FPController>().enabled && !player.GetComponent<vp_FPInput>().enabled
            && player.GetComponent<vp_SimpleCrosshair>().Hide && !pc.gameObject.activeSelf;
    }

    protected bool ControlBack(Camera cam)
    {
        return !cam.enabled && Camera.main && player.GetComponent<vp_FPController>().enabled && player.GetComponent<vp_FPInput>().enabled
            && !player.GetComponent<vp_SimpleCrosshair>().Hide && pc.gameObject.activeSelf;
    }
}
