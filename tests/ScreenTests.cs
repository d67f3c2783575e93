/*
 * Counts frames to check how long the thought text and the single EffScreen effect stay shown.
 */
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void Job10_ThoughtTextShowsFor80Steps()
    {
        Frames(1);
        // Once isAct is set, thought stays shown for 79 frames and hides on the 80th.
        Get<ThoughtDisplay>("mind").isAct = true;
        Frames(79);
        Assert.True(Shown("thought"));
        Frames(1);
        Assert.False(Shown("thought"));
    }

    [Fact]
    public void Job11_OneScreenEffectAtATimeFor110Steps()
    {
        var eff = Get<EffScreen>("effects");
        Frames(1);
        Assert.True(Shown("safe"));
        // Of three calls in one frame, only pain shows, for 110 frames; a later otr runs its own
        // 110, and safe returns a frame after.
        eff.isPain();
        eff.isRas();
        eff.isOtr();
        Frames(109);
        Assert.True(Shown("pain"));
        Assert.False(Shown("ras") || Shown("otr") || Shown("safe"));
        Frames(1);
        Assert.False(Shown("pain"));
        eff.isOtr();
        Frames(110);
        Assert.False(Shown("otr"));
        Frames(1);
        Assert.True(Shown("safe"));
    }
}
