/*
 * Checks walking, running, blinking, the frame counter, camera breathing and the contact flag,
 * reading component values after fixed frame counts. Movement is driven by OnMouseDown and
 * OnMouseUp sent to the right and left objects. The speed read is the x velocity of the player's
 * Rigidbody2D.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    float Speed => Get<Rigidbody2D>("player").velocity.x;

    [Fact]
    public void Job04_WalkingAndRunning()
    {
        Play();
        Send("right", "OnMouseDown");
        Frames(10);
        // x 0.5 after ten frames at 2.5 equals 0.02 of the speed per frame, if the player starts
        // at 0.
        Assert.Equal(2.5f, Speed);
        Assert.Equal(0.5f, At("player").x, 2);
        Assert.True(Get<Animator>("player").GetBool("go2"));
        Assert.True(Shown("playerRight") && !Shown("playerLeft"));
        Send("right", "OnMouseUp");
        // Velocity drops to 0 at once on Up. go2 clears only on the next frame, and the run icon
        // then shows.
        Assert.Equal(0, Speed);
        Frames(1);
        Assert.False(Get<Animator>("player").GetBool("go2"));
        Assert.True(Shown("runIconR") && !Shown("walkIconR"));

        Send("right", "OnMouseDown");
        Frames(1);
        // A second press while the run icon shows runs at 3.5. After 7 idle frames the icon is
        // back to walk.
        Assert.Equal(3.5f, Speed);
        Send("right", "OnMouseUp");
        Frames(7);
        Assert.True(Shown("walkIconR") && !Shown("runIconR"));

        Send("left", "OnMouseDown");
        Frames(1);
        Assert.Equal(-2.5f, Speed);
        Assert.True(Get<Animator>("player").GetBool("go1"));
    }

    [Fact]
    public void RunningNeedsStaminaAndASlowSecondPressWalks()
    {
        Play();
        Get<run>("player").stam = 0;
        Send("left", "OnMouseDown");
        Frames(1);
        Send("left", "OnMouseUp");
        Send("left", "OnMouseDown");
        Frames(1);
        // With stam 0, a quick second press still walks at -2.5. With stam 5, pressing after a
        // 7-frame wait also walks.
        Assert.Equal(-2.5f, Speed);
        Get<run>("player").stam = 5;
        Send("left", "OnMouseUp");
        Frames(7);
        Send("left", "OnMouseDown");
        Frames(1);
        Assert.Equal(-2.5f, Speed);
    }

    [Fact]
    public void Job05_BlinkingByClickAndByCountdown()
    {
        Frames(1);
        Assert.Equal(698, Get<blinck>("blink").todo);
        Frames(1);
        Assert.Equal(696, Get<blinck>("blink").todo);
        Send("blink", "OnMouseDown");
        Frames(1);
        Assert.True(Shown("blinkEffect"));
        Assert.Equal(700, Get<blinck>("blink").todo);
        // The effect stays through the fourth frame after the click and is gone on the fifth.
        Frames(3);
        Assert.True(Shown("blinkEffect"));
        Frames(1);
        Assert.False(Shown("blinkEffect"));

        Get<blinck>("blink").todo = 2;
        Frames(1);
        Assert.False(Shown("blinkEffect"));
        Frames(1);
        Assert.True(Shown("blinkEffect") && Get<blinck>("blink").isblin);
    }

    [Fact]
    public void Job18_FrameCounterShowsTheRoundedUpAverage()
    {
        Frames(1);
        Assert.Equal("500", Get<UnityEngine.UI.Text>("fpsText").text);
        Frames(1);
        Assert.Equal("264", Get<UnityEngine.UI.Text>("fpsText").text);
    }

    [Fact]
    public void Job19_CameraBreathesBetween5And5_5AndFasterAtLowHp()
    {
        float least = 9, most = 0;
        for (int i = 0; i < 1200; i++)
        {
            Frames(1);
            float size = Get<Camera>("Main Camera").orthographicSize;
            least = System.Math.Min(least, size);
            most = System.Math.Max(most, size);
        }
        // Over 1200 frames orthographicSize stays between about 5 and 5.5.
        Assert.InRange(least, 4.999f, 5.01f);
        Assert.InRange(most, 5.49f, 5.502f);

        Scene.Build();
        Get<stats>("player").hp = 1;
        Frames(100);
        Assert.InRange(Get<cdrag>("Main Camera").ZoomLevel, 0.19f, 0.2f);
    }

    [Fact]
    public void Job20_ContactFlagIsSetOnContactAndClearedAfter()
    {
        Send("player", "OnCollisionEnter2D", "wall");
        Assert.True(Get<plycontr>("player").col);
        Send("player", "OnCollisionExit2D", "wall");
        Assert.False(Get<plycontr>("player").col);
    }
}
