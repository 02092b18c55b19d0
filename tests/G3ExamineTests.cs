// G3: examining items up close (ExamineItem, ExamineController and the I2 twins) and viewing their
// text (ViewItem, I2ViewItem).
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the close-up examine view and the timed view text, for both the base and the I2 scripts.
/// Vase builds a reachable item named after the second examine object, Shown. Examining checks the
/// open view, turns the shown object with the mouse, closes the view with Fire2, and checks that
/// the player and the cameras are given back.
/// </summary>
public class G3ExamineTests : G1G4ItemsScene
{
    /// <summary>An item the examine view shows as "Examine Vase C"; player and save menu come from the Inspector.</summary>
    T Vase<T>() where T : MonoBehaviour
    {
        // dynamic lets one builder fill the same-named fields of either examine script.
        dynamic item = Thing("Vase").AddComponent<T>();
        item.player = player;
        item.saveManager = smm;
        item.GUIName = "Vase";
        item.itemName = "Examine Vase C";
        item.itemText = "A cracked vase.";
        return item;
    }

    GameObject Shown { get { return ec.examineObjectsList[1]; } }

    void Examining(AudioSource sound)
    {
        Assert.True(examineText.enabled && Frozen());
        Assert.Equal("A cracked vase.", examineText.text);
        Assert.True(Shown.activeSelf && ec.backIamge.activeSelf);
        Assert.False(ec.examineObjectsList[0].activeSelf);
        // While examining, the examine camera sits at depth 2 and the main camera renders into the
        // controller's texture. Closing the view sets the depth to -1 and clears the texture.
        Assert.Equal(2, examineCam.depth);
        Assert.Same(ec.rt, Camera.main.targetTexture);

        // One frame at Mouse X = 1 is expected to turn the shown object 8 degrees about y and play
        // the turning sound. The axis is then reset, so later frames add no turn.
        Engine.SetAxis("Mouse X", 1);
        Engine.Frame();
        Engine.SetAxis("Mouse X", 0);
        Assert.Equal(8f, Shown.transform.eulerAngles.y, 3);
        Assert.True(sound.isPlaying);

        Press("Fire2");
        Assert.False(examineText.enabled || Shown.activeSelf || ec.backIamge.activeSelf || sound.isPlaying);
        Assert.Equal(Vector3.zero, Shown.transform.localEulerAngles);
        Assert.Equal(-1, examineCam.depth);
        Assert.Null(Camera.main.targetTexture);
        Assert.True(Restored());
    }

    [Fact]
    public void G3_ExaminingShowsTheItemWithItsTextTurnsItAndFire2GivesThePlayerBack()
    {
        GameObject vase = Vase<ExamineItem>().gameObject;
        Engine.Frame();
        Look(vase);
        Engine.Frame(2);
        Assert.True(pc.itemText.enabled);
        Assert.Equal("Vase", pc.itemText.text);

        Press("Fire1");
        Assert.True(ec.isExamining);
        Examining(ec.sound);
        Assert.False(ec.isExamining);
        NoErrors();
    }

    [Fact]
    public void G3_I2ExamineItemAndI2ExamineControllerShowTheItemAndGiveThePlayerBack()
    {
        I2ExamineController i2 = Twins().ec;
        GameObject vase = Vase<I2ExamineItem>().gameObject;
        Engine.Frame();
        Click(vase);
        // The I2 item still reaches the base controller. The direct call after it exercises the
        // twin, which shows the same objects through the references Twins copied.
        Assert.True(ec.isExamining);
        Examining(ec.sound);

        i2.ExamineItem("Examine Vase C", "A cracked vase.");
        Assert.True(i2.isExamining);
        Examining(i2.sound);
        Assert.False(i2.isExamining);
        NoErrors();
    }

    [Fact]
    public void G3_NoExamineWithTheInventoryOpenOrFromAfar()
    {
        GameObject vase = Vase<ExamineItem>().gameObject;
        vase.transform.position = new Vector3(1.2f, 0.8f, 1f);   // out of sight until looked at
        ic.canUseInventory = true;
        Engine.Frame();
        Press("Inventory");
        Click(vase);
        Assert.False(ec.isExamining);
        Assert.Equal("", pc.itemText.text);

        Press("Inventory");
        // From z = -0.6, the vase at (1.2, 0.8, 1) is 2.0 away across the ground (1.2 by 1.6),
        // which is out of reach.
        player.transform.position = new Vector3(0, 0, -0.6f);
        Click(vase);
        Assert.False(ec.isExamining);
        Assert.Equal("", pc.itemText.text);
        NoErrors();
    }

    void ViewShowsItsTextForHalfAMinute(MonoBehaviour view)
    {
        dynamic v = view;
        v.examineText = "Initials carved into the wood.";
        v.GUIName = "Desk";
        Engine.Frame();
        Click(view.gameObject);
        Assert.Equal("Desk", pc.itemText.text);
        Assert.True(examineText.enabled);
        Assert.Equal("Initials carved into the wood.", examineText.text);
        // The text is expected to stay for 30 seconds: still on at 29.9, and off by 30.1.
        Engine.Run(29.9f);
        Assert.True(examineText.enabled);
        Engine.Run(0.2f);
        Assert.False(examineText.enabled);
        NoErrors();
    }

    [Fact]
    public void G3_ViewItemShowsItsTextForHalfAMinute()
    {
        ViewShowsItsTextForHalfAMinute(Thing("Desk", 0, 1.2f).AddComponent<ViewItem>());
    }

    [Fact]
    public void G3_I2ViewItemShowsItsTextForHalfAMinute()
    {
        ViewShowsItsTextForHalfAMinute(Thing("Desk", 0, 1.2f).AddComponent<I2ViewItem>());
    }
}
