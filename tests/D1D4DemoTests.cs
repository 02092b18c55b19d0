// D1 to D4: the second part's demo scene, driven by its keys and by its UI controls as their
// events would call the scripts.
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds its own objects, fills the scripts' Inspector fields and runs a frame before
/// acting. It then steps the engine by counted frames or seconds and checks the effect on objects,
/// the mixer, the toggles or the material. Where a test ends with NoErrors, it also requires that
/// nothing was logged as an error.
/// </summary>
public class D1D4DemoTests : World
{
    public D1D4DemoTests() : base("Demo") { }

    [Fact]
    public void D1_OrbitCameraKeysAndParticleSwitcher()
    {
        GameObject target = Obj("Target");
        var controller = Add<particleDemoControl>("Controller");
        controller.particles = new[] { "Fire", "Smoke", "Sparks" }.Select(n => Obj(n)).ToArray();
        var cam = Add<cameraRotateAroundTarget>("Main Camera", new Vector3(0, 2, -5));
        cam.tag = "MainCamera";
        cam.gameObject.AddComponent<Camera>();
        cam.target = target.transform;
        cam.lights = Obj("Lights");
        cam.cubes = Obj("Cubes");
        cam.controller = controller.gameObject;

        // The camera starts at (0,2,-5), 5 units from the target across the ground. After ten
        // frames it has orbited off x = 0, but its horizontal distance is still 5 to three
        // decimals, and no particle is active yet.
        Engine.Frame(10);
        Assert.True(cam.transform.position.x != 0f);
        Assert.Equal(5f, Vector3.Distance(new Vector3(cam.transform.position.x, 0, cam.transform.position.z), Vector3.zero), 3);
        Assert.All(controller.particles, p => Assert.False(p.activeSelf));

        // After these key presses the test expects the third particle, Sparks, to be the only one
        // active, with its name drawn as a GUI label and the lights object hidden.
        Engine.Press(KeyCode.LeftArrow);
        Engine.Frame();
        Engine.Press(KeyCode.Space);
        Engine.Press("l");
        Engine.Frame();
        Assert.Equal("Sparks", controller.currentParticleName);
        Assert.Contains("Sparks", GUI.labels);
        Assert.Equal(new[] { false, false, true }, controller.particles.Select(p => p.activeSelf));
        Assert.False(cam.lights.activeSelf);

        // The three keys are held together for 200 frames, long enough for speed, height and field
        // of view each to settle at its limit.
        Engine.Hold("w"); Engine.Hold("s"); Engine.Hold("x");
        Engine.Frame(200);
        Assert.Equal(cam.maxSpeed, cam.speedDesgrees);
        Assert.Equal(cam.maxHeight, cam.transform.position.y, 3);
        Assert.Equal(cam.minFOV, cam.GetComponent<Camera>().fieldOfView);
        NoErrors();
    }

    [Fact]
    public void D2_MixerSlidersFollowTheMixer()
    {
        var mixer = new AudioMixer();
        mixer.Expose("Drums", 0f);
        mixer.Expose("Bass", 0f);
        AudioMixerSnapshot quiet = mixer.AddSnapshot("Quiet");
        quiet.Set("Drums", -40f);
        quiet.Set("Bass", -30f);
        var control = Add<mixerControl>("Mixer Control");
        control.mixer = mixer;
        control.snapshots = new[] { mixer.AddSnapshot("Full"), quiet };
        Slider[] sliders = new[] { "Drums", "Bass" }.Select(n =>
        {
            var slider = Add<Slider>(n);
            slider.minValue = -80f; slider.maxValue = 20f;
            slider.gameObject.AddComponent<musicLayerUpdateValue>().mixerController = control;
            slider.onValueChanged.AddListener(control.SetVolume);
            return slider;
        }).ToArray();
        Engine.Frame();

        control.SetSelectedTrack("Drums");
        // A frame runs between selecting the track and moving the slider; the next test shows that
        // the first value after a track change is not written.
        Engine.Frame();
        sliders[0].value = -10f;
        control.SetSelectedTrack("None");
        Engine.Frame();
        // Drums was written to -10 and Bass never was. After the switch to the quiet snapshot,
        // Drums is expected to stay at -10 and the Bass slider to follow the snapshot's -30.
        control.SwitchToSnapshot(1);
        Engine.Frame();
        Assert.True(mixer.GetFloat("Drums", out float drums));
        Assert.Equal(-10f, drums);
        Assert.Equal(-30f, sliders[1].value);

        // Resetting Drums hands it back to the snapshot, so its slider follows to the quiet
        // snapshot's -40.
        control.ResetValue("Drums");
        Engine.Frame();
        Assert.Equal(-40f, sliders[0].value);
        NoErrors();
    }

    [Fact]
    public void D2_TheFirstValueAfterATrackChangeIsNotWritten()
    {
        var mixer = new AudioMixer();
        mixer.Expose("Drums", 0f);
        var control = Add<mixerControl>("Mixer Control");
        control.mixer = mixer;
        Engine.Frame();

        control.SetSelectedTrack("Drums");
        // With no frame in between, this first SetVolume after the track change is dropped and
        // Drums keeps its exposed 0.
        control.SetVolume(-20f);
        mixer.GetFloat("Drums", out float drums);
        Assert.Equal(0f, drums);
    }

    [Fact]
    public void D3_ToggleTurnsTheOthersOff()
    {
        Toggle[] toggles = Enumerable.Range(0, 3).Select(i => Add<Toggle>("Toggle " + i)).ToArray();
        // Only the first toggle starts on. Each toggle's script holds the other two, so turning
        // one on turns both others off.
        toggles[1].isOn = toggles[2].isOn = false;
        foreach (Toggle t in toggles)
            t.gameObject.AddComponent<toggleIfOnThenOff>().turnOff = toggles.Where(o => o != t).ToArray();
        Engine.Frame();
        Assert.Equal(new[] { true, false, false }, toggles.Select(t => t.isOn));

        toggles[2].isOn = true;
        Engine.Frame();
        Assert.Equal(new[] { false, false, true }, toggles.Select(t => t.isOn));
        Engine.Frame();
        toggles[0].isOn = true;
        Engine.Frame();
        Assert.Equal(new[] { true, false, false }, toggles.Select(t => t.isOn));
    }

    [Fact]
    public void D4_SubstancePanelSetsTheMaterialAndShowsLoadingUntilRebuilt()
    {
        var substance = new ProceduralMaterial();
        GameObject mushroom = Obj("Mushroom");
        mushroom.AddComponent<MeshRenderer>().sharedMaterial = substance;
        var panel = Add<demo_substanceControl>("Substance Panel");
        panel.@object = mushroom;
        panel.loadingPanel = Obj("Loading");
        panel.subPanels = new[] { Obj("Top"), Obj("Stem") };
        // Each label holds one colour channel as text from 0 to 255. The values 255, 128, 0 and
        // 255 are expected to give Color(1, 128/255, 0, 1).
        panel.grungeColor = new[] { "255", "128", "0", "255" }.Select(v => { var t = Label("Grunge " + v); t.text = v; return t.gameObject; }).ToArray();
        Engine.Run(0.5f);
        Assert.False(panel.loadingPanel.activeSelf);

        // These calls set the material's inputs and show the loading panel at once. Half a second
        // later the panel is hidden again, with no CheckLoading invoke left pending.
        panel.LoadSubPanel(1);
        panel.LoadTop(3);
        panel.StemHue(0.25f);
        panel.GrungeColor();
        panel.Grunge2OffsetY(0.5f);
        Assert.True(panel.loadingPanel.activeSelf);
        Assert.Equal(new[] { false, true }, panel.subPanels.Select(p => p.activeSelf));
        Assert.False(substance.GetProceduralBoolean("UseDefaultTop"));
        Assert.Equal(3f, substance.GetProceduralFloat("TopMaterialNumber"));
        Assert.Equal(0.25f, substance.GetProceduralFloat("MushroomStemHue"));
        Assert.Equal(new Color(1f, 128f / 255f, 0f, 1f), substance.GetProceduralColor("GrungeColor"));
        Assert.Equal(0.5f, substance.GetProceduralVector("Grunge2Offset").y);
        Assert.Contains("LoadTop(3)", Engine.log);

        Engine.Run(0.5f);
        Assert.False(panel.loadingPanel.activeSelf);
        Assert.False(panel.IsInvoking("CheckLoading"));
        NoErrors();
    }
}
