// Scene pieces shared by the flashlight (G5) and door (G6) tests: the inventory with what its
// controller finds by name, and the things the player opens, built as the scene holds them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public abstract class G5G6World : World
{
    protected G5G6World() { }

    protected G5G6World(string scene) : base(scene) { }

    /// <summary>The InventoryController and the objects its Start finds by name. The examine, note and
    /// save menu controllers are only read by it, so they stay disabled here (their jobs are G3, G4, G7).</summary>
    protected static InventoryController Inventory()
    {
        Obj("GlobalVariables").AddComponent<GlobalVariables>().enabled = false;
        Label("Examine Item Text");
        Label("Inventory Info Text");
        Obj("SaveMenuManager").AddComponent<SaveMenuManager>().enabled = false;
        Obj("ExamineController").AddComponent<ExamineController>().enabled = false;
        NoteController nc = Add<NoteController>("NoteController");
        nc.enabled = false;
        nc.noteCanvas = Obj("Note Canvas");
        Add<WeaponSwayScript>("PlayerFlashLight");
        Add<WeaponSwayScript>("UVLight");
        InventoryController ic = Add<InventoryController>("InventoryController");
        ic.inventroyCanvas = Obj("Inventory Canvas");
        ic.invButtons = Obj("Inventory Buttons", default, ic.inventroyCanvas);
        ic.noteButtons = Obj("Note Buttons", default, ic.inventroyCanvas);
        ic.inventoryButtons = Enumerable.Range(0, 47).Select(i => Add<Image>("Item " + i, default, ic.invButtons).gameObject).ToArray();
        ic.inventoryImages = new Sprite[47];
        ic.source = Source(ic.gameObject);
        ic.openSound = Clip("inventory");
        ic.canUseInventory = true;
        return ic;
    }

    /// <summary>An object the player looks at: a box collider, an Animator, an AudioSource and the script,
    /// whose Inspector field "anim" (where it has one) holds the Animator, as the scene sets it.</summary>
    protected static T Thing<T>(string name, Vector3 position) where T : Component
    {
        GameObject go = Solid(name, position);
        Animator anim = go.AddComponent<Animator>();
        Source(go, Clip(name + " sound"));
        T c = go.AddComponent<T>();
        typeof(T).GetField("anim")?.SetValue(c, anim);
        return c;
    }

    protected static Animator Anim(Component c) { return c.GetComponent<Animator>(); }

    protected static AudioSource Sound(Component c) { return c.GetComponent<AudioSource>(); }

    /// <summary>Moves the player's collider into (or out of) a trigger and runs the physics step.</summary>
    protected static void Walk(GameObject player, Vector3 to)
    {
        player.transform.position = to;
        Engine.Frame(2);
    }
}
