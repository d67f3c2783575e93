/*
 * Checks the timing of SCP106 and the follower. Each fact starts from Hunt, sometimes sets
 * creature fields directly to begin mid-hunt, then advances exact frame counts. It asserts
 * positions, animator flags, heard sounds and the death screen, so each count pins the frame on
 * which a state changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CreatureTests : SceneTest
{
    oldman Old => Get<oldman>("SCP106");
    static int Trails => Engine.objects.Count(o => o.name == "trail");

    /// <summary>
    /// Stores 1 under the saved key "jld" before Play and then runs one frame, so every fact here
    /// starts one frame into the run.
    /// </summary>
    void Hunt()
    {
        PlayerPrefs.SetInt("jld", 1);
        Play();
        Frames(1);
    }

    [Fact]
    public void Job14_Scp106SurfacesWaitsThenChasesAndKills()
    {
        Hunt();
        // After 3900 more frames SCP106 is still at the hidden spot (0, -100). On the very next
        // frame it surfaces 8 units to one side, with one impact sound and the screen effect on.
        Frames(3900);
        Near(new Vector3(0, -100, 0), At("SCP106"));
        Frames(1);
        var surfaced = At("SCP106");
        Assert.Equal(8, System.Math.Abs(surfaced.x));
        Assert.Equal(1, Heard("SCP106 sound impactL"));
        Assert.False(Get<Animator>("SCP106").GetBool("isCl"));
        Assert.True(Get<EffScreen>("effects").IsRas);
        // It then holds its surfaced position for 180 frames, leaving one trail, and starts
        // closing in on the frame after.
        Frames(180);
        Near(surfaced, At("SCP106"));
        Assert.Equal(1, Trails);
        Frames(1);
        Assert.True(System.Math.Abs(At("SCP106").x) < 8);
        Frames(200);
        Assert.True(Get<SceneResetter>("death").isAct);
    }

    [Fact]
    public void Scp106SinksAfter1000FramesAndItsTrailGoesAfter400()
    {
        Hunt();
        Old.isActive = true;
        Old.trailed = 181;
        // 998 plus two frames reaches 1000: it is still active after the first frame and has sunk
        // after the second.
        Old.ActivateTimer = 998;
        Place("SCP106", 5);
        Frames(1);
        Assert.True(Old.isActive);
        Frames(1);
        Assert.False(Old.isActive);
        Assert.True(Get<Animator>("SCP106").GetBool("isCl"));
        Assert.Equal(1, Trails);
        Frames(1);
        Near(At("stypos"), At("SCP106"));
        // One frame plus 399 keeps the trail for 400 frames after sinking; it is gone on the
        // 401st.
        Frames(399);
        Assert.Equal(1, Trails);
        Frames(1);
        Assert.Equal(0, Trails);
    }

    [Fact]
    public void Scp106ResurfacesWhen20AwayAndSleepsWhile079OrTheSquadIsOn()
    {
        Hunt();
        Old.isActive = true;
        Old.trailed = 181;
        // At x 25 it is more than 20 out, so on the next frame it resurfaces 8 units to the side
        // and trailed restarts at 1.
        Place("SCP106", 25);
        Frames(1);
        Assert.Equal(8, System.Math.Abs(At("SCP106").x));
        Assert.Equal(1, Old.trailed);

        Get<Scp079Controller>("SCP079").isUse = true;
        Frames(10);
        Assert.Equal(0, Old.ActivateTimer);
        Assert.False(Old.isActive);
        Get<Scp079Controller>("SCP079").isUse = false;
        Frames(10);
        // ActivateTimer grows by one per frame: 10 frames after SCP079 is released it reads 10.
        Assert.Equal(10, Old.ActivateTimer);
        Get<MtfSquad>("squad").isAct = true;
        Frames(1);
        Assert.Equal(0, Old.ActivateTimer);
    }

    [Fact]
    public void Job15_TheFollowerWarnsStartsBlacksOutAndChases()
    {
        Hunt();
        Get<Scp079Controller>("SCP079").isUse = true;
        var f = Get<follow>("follower");
        Frames(1);
        Assert.False(Shown("warning"));
        Place("followerBody", 10);
        Frames(1);
        Assert.True(Shown("warning"));
        Assert.False(f.isat);
        Place("followerBody", 5);
        // Nine frames at distance 5 keep State 1; the tenth moves it to 2, with the impact sound.
        Frames(9);
        Assert.Equal(1, f.State);
        Frames(1);
        Assert.Equal(2, f.State);
        Assert.Equal(1, Heard("follower sound impact"));
        Assert.True(Get<Animator>("follower").GetBool("zzx"));
        Frames(625);
        Assert.Equal(3, f.State);
        Frames(1);
        Assert.False(Shown("warning"));
        Assert.True(Shown("blackout") && Shown("blackoutBackground"));
        // For the first 140 frames of the blackout hp stays at 100; 20 frames later impact1 has
        // played and the death screen is up.
        Frames(140);
        Assert.Equal(100, Get<stats>("player").hp);
        Frames(20);
        Assert.NotEqual(0, Heard("follower sound impact1"));
        Assert.True(Get<SceneResetter>("death").isAct);
    }
}
