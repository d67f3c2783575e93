/*
 * Drives the built scene frame by frame to check the SCP173 teleporter's breach stages, hunt jumps
 * and hold conditions through its dtyp and isat fields, its position against marker objects,
 * player stats and saved prefs. Breach tests leave dtyp unsaved so the menu exit starts the
 * escort, while hunt tests go through Play and then Hunt. Hunt forces isat and an x position, so
 * each Blink, a mouse-down on blink followed by one frame, is the step at which a jump is checked.
 */
using UnityEngine;
using Xunit;

public class Scp173Tests : SceneTest
{
    Scp173Teleporter Tp => Get<Scp173Teleporter>("SCP173");

    /// <summary>
    /// Unlike Play, no dtyp is saved, so leaving the menu starts the breach rather than the hunt.
    /// </summary>
    void StartBreach()
    {
        PlayerPrefs.SetInt("isGuide1", 1);
        Frames(1);
        Send("menu", "Exit");
        Frames(2);
    }

    [Fact]
    public void Job13_TheBreachRunsItsStagesThenEndsTheEscort()
    {
        StartBreach();
        Assert.Equal(1, Tp.dtyp);
        Assert.True(Shown("cellDoor1Broken") && !Shown("cellDoor1"));
        Assert.Equal(1, Heard("SCP173 sound impact4"));
        Frames(1);
        Assert.True(Get<blinck>("blink").isblin);
        // After 68 more frames stage 1 still holds SCP173 at s173pos, and the very next frame
        // moves dtyp to 2.
        Frames(68);
        Assert.Equal(1, Tp.dtyp);
        Near(At("s173pos"), At("SCP173"));
        Frames(1);
        Assert.Equal(2, Tp.dtyp);
        // Fifty-nine frames into stage 2 the squad is active and dtyp is saved as 0; one frame
        // later the squad stops, dtyp is saved as 2 and Progress reaches 1.
        Frames(59);
        Near(At("s173pos2"), At("SCP173"));
        Assert.True(Get<MtfSquad>("squad").isAct);
        Assert.Equal(0, PlayerPrefs.GetInt("dtyp"));
        Frames(1);
        Assert.False(Get<MtfSquad>("squad").isAct);
        Assert.Equal(2, PlayerPrefs.GetInt("dtyp"));
        Assert.Equal(1, Get<MainMenu>("menu").Progress);
    }

    [Fact]
    public void ABreachAfterADeathWaitsTheFullStagesAgain()
    {
        StartBreach();
        Frames(140);
        // Putting dtyp back to 0 with the squad active restarts the breach, and stage 1 must then
        // last its full length again.
        Tp.dtyp = 0;
        Get<MtfSquad>("squad").isAct = true;
        Frames(1);
        Assert.Equal(1, Tp.dtyp);
        Frames(69);
        Assert.Equal(1, Tp.dtyp);
    }

    [Fact]
    public void OffStageFor600FramesThenBackAtPos5OrPos6()
    {
        Play();
        // For 599 frames after Play it waits at stypos; on frame 600 isat turns on.
        Frames(599);
        Near(At("stypos"), At("SCP173"));
        Frames(1);
        Assert.True(Tp.isat);
        var at = At("SCP173");
        Assert.True(Vector3.Distance(at, At("pos5")) < 0.01f || Vector3.Distance(at, At("pos6")) < 0.01f);
    }

    void Hunt(float x)
    {
        Play();
        Tp.isat = true;
        Place("SCP173", x);
        Get<blinck>("blink").todo = 700;
        Frames(1);
    }

    void Blink()
    {
        Send("blink", "OnMouseDown");
        Frames(1);
    }

    [Fact]
    public void ItJumpsCloserOnlyDuringABlinkAndKillsWithin6()
    {
        Hunt(-11);
        var st = Get<stats>("player");
        float rp = st.rp;
        // Three frames with no blink leave x at -11, while each blink moves it one marker closer
        // and costs rp, 50 and then 70 more.
        Frames(3);
        Assert.Equal(-11, At("SCP173").x);
        Blink();
        Near(At("pos2"), At("SCP173"));
        Assert.Equal(rp - 50, st.rp);
        Frames(1);
        Near(At("pos2"), At("SCP173"));
        Blink();
        Near(At("pos1"), At("SCP173"));
        Assert.Equal(rp - 120, st.rp);
        Assert.True(Get<EffScreen>("effects").IsRas);
        Blink();
        Assert.Equal(0, st.hp);
        Assert.Equal(1, Heard("SCP173 sound impact1"));
    }

    [Fact]
    public void AClosedDoorBetweenOrAnotherFloorHoldsIt()
    {
        // At x 8 a blink leaves it in place; after startDoor's togg is set, Yplace num 2 still
        // holds it, and num 1 lets it jump to pos4.
        Hunt(8);
        Blink();
        Assert.Equal(8, At("SCP173").x);
        Get<DoorController>("startDoor").togg = true;
        Get<Yplace>("SCP173").num = 2;
        Blink();
        Assert.Equal(8, At("SCP173").x);
        Get<Yplace>("SCP173").num = 1;
        Blink();
        Near(At("pos4"), At("SCP173"));
    }

    [Fact]
    public void FarAwayOrAWallTriggerSendsItOffStage()
    {
        // At x -26 the first hunt frame clears isat and sends it to stypos.
        Hunt(-26);
        Near(At("stypos"), At("SCP173"));
        Assert.False(Tp.isat);

        Hunt(-8);
        // The player entering wallTriggerL keeps isat, but the wall entering clears isat and trigg
        // and sends it off stage.
        Send("wallTriggerL", "OnTriggerEnter2D", "player");
        Frames(1);
        Assert.True(Tp.isat);
        Send("wallTriggerL", "OnTriggerEnter2D", "wall");
        Frames(1);
        Assert.False(Tp.isat || Get<tptrigg>("wallTriggerL").trigg);
        Near(At("stypos"), At("SCP173"));
    }

    [Fact]
    public void ASavedJailKeepsItInItsCellAnd079HoldsIt()
    {
        // A saved jld of 2 jails it at 173j2, and setting jailed to 1 moves it to j173 and saves
        // jld 1.
        PlayerPrefs.SetInt("jld", 2);
        Play();
        Frames(1);
        Near(At("173j2"), At("SCP173"));
        Assert.True(Shown("173jailed"));
        Tp.jailed = 1;
        Frames(1);
        Near(At("j173"), At("SCP173"));
        Assert.Equal(1, PlayerPrefs.GetInt("jld"));

        Scene.Build();
        Hunt(-8);
        // While SCP079's isUse is set, a blink leaves it in place.
        Get<Scp079Controller>("SCP079").isUse = true;
        Blink();
        Assert.Equal(-8, At("SCP173").x);
    }
}
