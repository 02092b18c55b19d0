// S4: the monster chase. StartChaseAnimation starts MonsterChase's entrance, the NavMeshAgent then
// follows the player, its attacks strike through PlayerHitController (blood, death, respawn), and
// EndChase ends it. EndMonsterAnim and EndMonsterTallAnim pick the end monsters' animations.
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets a fresh chase scene from this
/// constructor.
/// </summary>
public class S4MonsterChaseTests : CutsceneWorld
{
    readonly MonsterChase mc;
    readonly PlayerHitController phc;
    readonly StartChaseAnimation sca;
    readonly EndChase endChase;

    public S4MonsterChaseTests()
    {
        var vpc = player.GetComponent<vp_FPController>();
        // 0.06 is the baseline: the start trigger is expected to raise it to 0.1, and the end of
        // the chase to restore it.
        vpc.MotorAcceleration = 0.06f;
        phc = Add<PlayerHitController>("Player Hit Controller");
        phc.hitSource = Source(phc.gameObject);
        // Two hit sounds; after a strike the test checks that the played clip is one of them.
        phc.hitSounds = new[] { Clip("hit 1", 0.3f), Clip("hit 2", 0.3f) };
        phc.fader = Fader();
        phc.player = player; phc.playerCamera = playerCam;
        phc.controller = vpc; phc.input = player.GetComponent<vp_FPInput>(); phc.cam = playerCam.GetComponent<vp_FPCamera>();
        phc.blood = playerCam.gameObject.AddComponent<CameraFilterPack_AAA_Blood_Plus>();
        phc.endCameraObject = Obj("Death Camera");
        phc.endCamera = phc.endCameraObject.AddComponent<Camera>();
        phc.endCamera.enabled = false;
        phc.blood2 = phc.endCameraObject.AddComponent<CameraFilterPack_AAA_Blood_Plus>();
        phc.point1 = Point("Death Point 1", 0, 3, 2, 180); phc.point2 = Point("Death Point 2", 0, 5, 0, 90);
        // The death test expects the player to respawn at this point, at -40, 0, -40.
        Obj("Section 0 Player Starting Point", new Vector3(-40, 0, -40));

        mc = Add<MonsterChase>("Chase Monster", new Vector3(0, 0, 20));
        mc.anim = mc.gameObject.AddComponent<Animator>();
        mc.nav = mc.gameObject.AddComponent<NavMeshAgent>();
        // The arms are child objects with capsule colliders; the left arm is expected enabled
        // after a swing.
        mc.leftArm = Obj("Left Arm", default, mc.gameObject).AddComponent<CapsuleCollider>();
        mc.rightArm = Obj("Right Arm", default, mc.gameObject).AddComponent<CapsuleCollider>();
        mc.roar = Source(Obj("Roar"), Clip("roar", 2)); mc.run = Source(Obj("Run"), Clip("run", 2)); mc.walk = Source(Obj("Walk"));
        mc.point1 = Point("Chase Point 1", 0, 0, 15, 180); mc.point2 = Point("Chase Point 2", 0, 0, 12, 180);
        mc.player = player; mc.phc = phc;
        // The start trigger and the monster reference each other, so each one can reach the other.
        sca = Solid("Start Chase Trigger", new Vector3(0, 0, 3), true).AddComponent<StartChaseAnimation>();
        sca.chaseMusic = Source(Obj("Chase Music"), Clip("chase", 60));
        sca.monster = mc.gameObject; sca.mc = mc;
        mc.sca = sca;

        // The end trigger sits far off at -60, 0, -60, out of the way until the test enters it.
        endChase = Solid("End Chase Trigger", new Vector3(-60, 0, -60), true).AddComponent<EndChase>();
        endChase.unlocker = Unlocker();
        endChase.chase = sca.chaseMusic;
        endChase.m1 = Source(Obj("Music 1"), Clip("m1", 60)); endChase.m2 = Source(Obj("Music 2"), Clip("m2", 60));
        Engine.Frame();
    }

    /// <summary>One swing: the animator, with battle at 1, plays the attack state (one second long).</summary>
    void Swing(string attack)
    {
        mc.anim.Play(attack);
        Engine.Run(1f);
    }

    [Fact]
    public void S4_MonsterChasesAndStrikesAndTheDeathRespawns()
    {
        // Entering acts at once: the acceleration rises to 0.1, the chase music, roar and run
        // sounds play and the trigger hides itself.
        Enter(sca.gameObject);
        Assert.Equal(0.1f, player.GetComponent<vp_FPController>().MotorAcceleration);
        Assert.True(sca.chaseMusic.isPlaying && mc.roar.isPlaying && mc.run.isPlaying && !sca.gameObject.activeSelf);

        Assert.True(Engine.RunUntil(() => mc.started, 3.5f)); // the entrance: point1, then point2
        // Time.time past three seconds shows the entrance took that long before the agent took
        // over, with the monster ending on point2.
        Assert.True(mc.nav.enabled && Time.time > 3f);
        Assert.Equal(mc.point2.transform.position, mc.transform.position);

        Assert.True(Engine.RunUntil(() => mc.anim.GetInteger("battle") == 1, 5f)); // the agent walks up to the player
        Assert.False(mc.nav.enabled);
        // The agent stops 1.6 to 1.8 units from the player, switches off and sets battle to 1.
        Assert.InRange(Vector3.Distance(mc.transform.position, player.transform.position), 1.6f, 1.8f);

        Swing("attack2");
        Assert.InRange(phc.blood.Blood_12, 0.45f, 0.5f);   // one strike a swing
        Assert.True(phc.hitSource.played.Count == 1 && phc.hitSounds.Contains(phc.hitSource.clip));
        Assert.True(mc.leftArm.enabled && !phc.isDead);

        Swing("attack1");                                  // the second strike passes 0.95
        Assert.True(phc.isDead && phc.endCamera.enabled && !playerCam.enabled && !phc.controller.enabled);
        // Within six seconds the death camera hands back to the player camera at the respawn
        // point, with control and the fade-in restored and the blood cleared.
        Assert.True(Engine.RunUntil(() => playerCam.enabled, 6f));
        Assert.Equal(new Vector3(-40, 0, -40), player.transform.position);
        Assert.True(PlayerInControl() && phc.cam.enabled && !phc.endCamera.enabled && phc.fader.fadeIn);
        Assert.Equal(0f, phc.blood2.Blood_1);
        Assert.True(phc.blood.Blood_1 <= 0f);

        Enter(endChase.gameObject);
        Assert.Equal(0.06f, player.GetComponent<vp_FPController>().MotorAcceleration);
        Engine.Run(1f);
        // One second after the end trigger, the first music is expected at about 0.8 volume.
        Assert.InRange(endChase.m1.volume, 0.75f, 0.85f);
        Assert.Contains("SURVIVE_A_CHASE", SteamClient.StoredAchievements);
        NoErrors();
    }

    [Fact]
    public void S4_ThePlayerOutOfReachHearsTheRoarEverySixSeconds()
    {
        // EnableChase skips the entrance, and moving the player 200 units away keeps the monster
        // out of reach.
        mc.EnableChase();
        player.transform.position = new Vector3(0, 0, -200);
        Engine.Run(4.1f);
        Assert.Single(mc.roar.played);                     // the first roar after four seconds out of reach
        Engine.Run(6f);
        Assert.Equal(2, mc.roar.played.Count);
        // Out of reach, battle stays at 0.
        Assert.Equal(0, mc.anim.GetInteger("battle"));
    }

    [Fact]
    public void S4_EndMonstersKeepTheirSetAnimationOrPickEveryFiveSeconds()
    {
        // idle sets both flags; idle wins with value 0, and roarAtStart is cleared.
        var idle = Add<EndMonsterAnim>("Monster Idle"); idle.idleAtStart = true; idle.roarAtStart = true;
        var roar = Add<EndMonsterAnim>("Monster Roar"); roar.roarAtStart = true;
        var free = Add<EndMonsterAnim>("Monster Free");
        var fighting = Add<EndMonsterTallAnim>("Tall Fighting"); fighting.fightingAtStart = true;
        var tallRoar = Add<EndMonsterTallAnim>("Tall Roar"); tallRoar.roarAtStart = true;
        var tallFree = Add<EndMonsterTallAnim>("Tall Free");
        foreach (MonoBehaviour m in new MonoBehaviour[] { idle, roar, free, fighting, tallRoar, tallFree }) m.gameObject.AddComponent<Animator>();
        int Value(MonoBehaviour m) => m.GetComponent<Animator>().GetInteger("value");
        Engine.Frame();
        // After the first frame the preset animations read 0 for idle, 2 for roar, 2 for tall
        // fighting and 1 for tall roar.
        Assert.Equal(new[] { 0, 2, 2, 1 }, new MonoBehaviour[] { idle, roar, fighting, tallRoar }.Select(Value));
        Assert.False(idle.roarAtStart);

        // After 5.1 seconds the preset values are unchanged, while the free monsters have picked
        // again.
        Engine.Run(5.1f);
        Assert.Equal(new[] { 0, 2, 2, 1 }, new MonoBehaviour[] { idle, roar, fighting, tallRoar }.Select(Value));
        Assert.True(free.timer > 4.8f && tallFree.timer > 4.8f); // a new pick was made and the wait restarted
        // The free picks stay within 0 to 4 for the normal monster and within 0 to 2 for the tall
        // one.
        Assert.InRange(Value(free), 0, 4);
        Assert.InRange(Value(tallFree), 0, 2);
        NoErrors();
    }
}
