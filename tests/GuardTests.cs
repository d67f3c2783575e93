/*
 * Covers the escort guards once the menu's Exit has started the escort: the lead guard's walk, its
 * shout and shots when the player drifts, and the left guard's shots. StartEscort runs one frame
 * on each side of Exit.
 */
using UnityEngine;
using Xunit;

public class GuardTests : SceneTest
{
    void StartEscort()
    {
        Frames(1);
        Send("menu", "Exit");
        Frames(1);
    }

    [Fact]
    public void Job12_TheLeadGuardWalksToD25ClosesTheStartDoorAndMovesOn()
    {
        StartEscort();
        Assert.True(Shown("mtfLive1") && Shown("mtfLive2") && Shown("siren") && Shown("ambient2"));
        Assert.False(Shown("mtfDead1") || Shown("ambient1"));
        Assert.True(Get<DoorController>("startDoor").togg);
        // Within 30 frames the lead guard has shut the start door and reached d26, with num
        // advanced to 2.
        Frames(30);
        Assert.False(Get<DoorController>("startDoor").togg);
        Near(At("d26"), At("guardR"));
        Assert.Equal(2, Get<MtfRightGuard>("guardR").num);
        Assert.Equal(1, Heard("guardR sound impact"));
        Assert.Equal(100, Get<stats>("player").hp);

        Get<MtfSquad>("squad").isAct = false;
        Frames(1);
        Assert.True(Shown("mtfDead1") && Shown("ambient1"));
        Assert.False(Shown("mtfLive1") || Shown("siren"));
    }

    [Fact]
    public void AGuardShoutsOncePerDriftAndShootsBeyond4_5()
    {
        StartEscort();
        Place("player", -1.5f);
        Frames(2);
        Assert.Equal("Move!", Get<UnityEngine.UI.Text>("guardRText").text);
        Assert.Equal(1, Heard("guardR sound impact2"));
        // Going back to 0.5 rearms the shout, so the next drift to -1.5 plays it a second time.
        Place("player", 0.5f);
        Frames(1);
        Place("player", -1.5f);
        Frames(1);
        Assert.Equal(2, Heard("guardR sound impact2"));

        Get<Scp173Teleporter>("SCP173").dtyp = 1;
        // At -3 the guard shoots: hp drops to -10, dtyp is cleared to 0 and the pain effect
        // starts.
        Place("player", -3);
        Frames(1);
        Assert.Equal(-10, Get<stats>("player").hp);
        Assert.Equal(0, Get<Scp173Teleporter>("SCP173").dtyp);
        Assert.True(Get<EffScreen>("effects").pain);
        Assert.Equal(1, Heard("guardR sound impact3"));
    }

    [Fact]
    public void TheLeftGuardShootsTooUntilTheLeadGuardIsThrough()
    {
        StartEscort();
        Place("player", 3.5f);
        Get<Scp173Teleporter>("SCP173").dtyp = 1;
        Frames(1);
        Assert.Equal(1, Heard("guardL sound impact3"));
        Assert.Equal(0, Get<Scp173Teleporter>("SCP173").dtyp);
        // Once guardR's num is 2, the left guard plays no second impact3.
        Get<MtfRightGuard>("guardR").num = 2;
        Frames(1);
        Assert.Equal(1, Heard("guardL sound impact3"));
    }
}
