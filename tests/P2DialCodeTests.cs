// P2: the fire's dial code (DialCodeController, FlickNumber and their I2 twins): four dials turned
// by Look + Fire1, each a seventh of a turn from 1 to 7 and round; 7-6-4-4 puts the fire out.
using System.Linq;
using UnityEngine;
using Xunit;

public class P2DialCodeTests : P2P7PuzzleScene
{
    /// <summary>
    /// Held as Component because Twin builds either the base controller or its I2 twin, and every
    /// field is then read or set by name.
    /// </summary>
    Component dcc;
    Component[] dials;
    Light fireLight;
    GameObject steam, fireCollider;
    MeshRenderer coals;
    Material offMat;
    AudioSource steamSound;

    void Fireplace(bool i2)
    {
        GameObject controller = Obj("Fire Dial Code Controller");
        dcc = Twin<DialCodeController>(controller, i2);
        fireLight = Add<Light>("Fire Light");
        // Starts at 8 so the fade can be checked: after the fire goes out it must drop by more
        // than 5 within 3.1 s.
        fireLight.intensity = 8f;
        fireLight.gameObject.AddComponent<LightFlicker>();
        steam = Obj("Fire Steam");
        steam.SetActive(false);
        fireCollider = Solid("Fire Collider", new Vector3(0, 0.5f, 4f), true);
        coals = Add<MeshRenderer>("Fire Coals");
        // The coals' starting material is given to the controller as onMat, and offMat is a
        // separate instance, so the swap can be checked with Assert.Same.
        coals.material = new Material(Shader.Find("Standard"));
        Set(dcc, "fireSound", Source(controller, Clip("fire", 60f)));
        Set(dcc, "steamSound", steamSound = Source(controller, Clip("steam", 5f)));
        Set(dcc, "rend", coals);
        Set(dcc, "onMat", coals.material);
        Set(dcc, "offMat", offMat = new Material(Shader.Find("Standard")));
        Set(dcc, "steam", steam);
        Set(dcc, "fireCollider", fireCollider);
        Set(dcc, "particles", new[] { Add<ParticleSystem>("Flames") });
        Set(dcc, "pointLight", fireLight);
        dials = new Component[4];
        for (int i = 0; i < 4; i++)
        {
            // The four dials stand at x = -0.45, -0.15, 0.15 and 0.45.
            GameObject d = Spot("Dial " + (i + 1), -0.45f + 0.3f * i);
            dials[i] = Twin<FlickNumber>(d, i2);
            Set(dials[i], "dcc", dcc);
            Set(dials[i], "clickSound", Source(d, Clip("click", 0.1f)));
            // The controller reads the dials through its fields value1 to value4.
            Set(dcc, "value" + (i + 1), dials[i]);
        }
        Engine.Frame();
    }

    /// <summary>Look + Fire1 on the dial, once for each click, waiting for each turn to end.</summary>
    void Turn(int dial, int clicks)
    {
        for (int n = 0; n < clicks; n++)
        {
            Click(dials[dial].gameObject);
            Engine.Run(0.2f);
        }
    }

    /// <summary>
    /// Each dial's position field, in dial order.
    /// </summary>
    int[] Code { get { return dials.Select(d => Get<int>(d, "position")).ToArray(); } }

    bool Out { get { return Get<bool>(dcc, "isComplete"); } }

    [Fact]
    public void P2_TheCode7644PutsTheFireOut() { PutsTheFireOut(false); }

    [Fact]
    public void P2_I2TheCode7644PutsTheFireOut() { PutsTheFireOut(true); }

    void PutsTheFireOut(bool i2)
    {
        Fireplace(i2);
        // Dials start at 1, so 6, 5, 3 and 3 clicks give 7, 6, 4 and 4.
        Turn(0, 6); Turn(1, 5); Turn(2, 3); Turn(3, 3);

        Assert.Equal(new[] { 7, 6, 4, 4 }, Code);
        // Position 7 is six sevenths of a turn from position 1: 360 × 6 / 7 ≈ 308.6 degrees.
        Assert.Equal(360f * 6 / 7, dials[0].transform.eulerAngles.z, 1);
        Assert.True(Out && steam.activeSelf && steamSound.isPlaying && triumph.isPlaying);
        Assert.True(fireCollider == null);
        Assert.Same(offMat, coals.material);
        Assert.False(fireLight.GetComponent<LightFlicker>().enabled);
        // Achieved runs three frames, then looks for the SECTION_12 achievement in the stored set.
        Assert.True(Achieved(12));
        float light = fireLight.intensity;
        Engine.Run(3.1f);
        // After 3.1 s killParticles must be false again.
        Assert.False(Get<bool>(dcc, "killParticles"));
        Assert.True(fireLight.intensity < light - 5f);
        NoErrors();
    }

    [Fact]
    public void P2_AWrongCodeLeavesTheFireAndTheDialTurnsRoundToTheRightOne() { WrongCode(false); }

    [Fact]
    public void P2_I2AWrongCodeLeavesTheFireAndTheDialTurnsRoundToTheRightOne() { WrongCode(true); }

    void WrongCode(bool i2)
    {
        Fireplace(i2);
        // The third dial gets one click too many and shows 5, so the code is wrong.
        Turn(0, 6); Turn(1, 5); Turn(2, 4); Turn(3, 3);
        Assert.Equal(new[] { 7, 6, 5, 4 }, Code);
        Assert.False(Out || steam.activeSelf || triumph.isPlaying);
        Assert.True(fireCollider != null);

        Click(dials[2].gameObject);
        Click(dials[2].gameObject);                 // while the dial still turns: no click
        Assert.Equal(6, Code[2]);
        Engine.Run(0.2f);
        // From 6, five clicks go 7, 1, 2, 3, 4, completing the code.
        Turn(2, 5);                                 // 7, then round to 1, 2, 3, 4
        Assert.Equal(4, Code[2]);
        Assert.True(Out && steam.activeSelf);
        NoErrors();
    }
}
