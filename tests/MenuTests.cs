/*
 * Covers the main menu, the first-run guide and how saved PlayerPrefs values change the start of a
 * run. Most facts run a frame so the menu is open, send menu messages, and check the camera rig,
 * the squad and which creatures are active. Scene.Build rebuilds the scene mid-fact to show a
 * second start. The last fact runs Program.Main twice on scripted console input.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void Job01_MainMenuOpensAtStartAndExitStartsTheEscort()
    {
        Frames(1);
        Assert.False(Shown("light") || Shown("eye"));
        Assert.True(new[] { "part1", "part2", "part3", "part4", "settingsButton" }.All(Shown));
        Assert.False(Get<Scp173Teleporter>("SCP173").isAct || Get<oldman>("SCP106").isAct || Get<follow>("follower").isAct || Get<Scp966Ai>("SCP966").isAct);
        // Exactly one of the three posters is shown at start.
        Assert.Single(new[] { "poster1", "poster2", "poster3" }, Shown);

        Send("menu", "Exit");
        Frames(1);
        Near(At("camera1"), At("CameraRig"));
        Assert.True(Get<MtfSquad>("squad").isAct);
        Assert.Equal(1, Get<MtfRightGuard>("guardR").num);
        Assert.Equal(1, Get<MtfLeftGuard>("guardL").num);
        Assert.False(Shown("light"));

        // Four guided messages, each followed by a frame, plus one more frame, finish the guide.
        // Only then do the light and eye come on and all four creatures activate.
        for (int step = 0; step < 4; step++) { Send("guide", "guided"); Frames(1); }
        Frames(1);
        Assert.True(Shown("light") && Shown("eye") && !Shown("part1"));
        Assert.True(Get<Scp173Teleporter>("SCP173").isAct && Get<oldman>("SCP106").isAct && Get<follow>("follower").isAct && Get<Scp966Ai>("SCP966").isAct);
    }

    [Fact]
    public void ProgressWithoutIsacSkipsTheEscortAndIsacReplaysIt()
    {
        // A saved sac of 1 skips the escort. Exit moves the camera to camera2 and the player to
        // plypos2, saves dtyp 2 and leaves the squad off.
        PlayerPrefs.SetInt("sac", 1);
        Frames(1);
        Send("menu", "Exit");
        Frames(1);
        Near(At("camera2"), At("CameraRig"));
        Near(At("plypos2"), At("player"));
        Assert.Equal(2, PlayerPrefs.GetInt("dtyp"));
        Assert.False(Get<MtfSquad>("squad").isAct);

        Scene.Build();
        PlayerPrefs.SetInt("sac", 1);
        // With isac set to 1, the same saved sac replays the escort from camera1.
        Get<LanguageSettings>("Main Camera").isac = 1;
        Frames(1);
        Send("menu", "Exit");
        Frames(1);
        Near(At("camera1"), At("CameraRig"));
        Assert.True(Get<MtfSquad>("squad").isAct);
    }

    [Fact]
    public void AfterTheEnding173And106StayOffAndNightVisionDrivesTheSideLights()
    {
        Play();
        Assert.False(Shown("light1") || Shown("light2"));
        Get<NightVision>("nightVision").isAct = true;
        // After isEnd, 173 and 106 stay off while the follower and 966 stay on. Night vision shows
        // both side lights.
        Get<ending>("ending").isEnd = true;
        Frames(1);
        Assert.True(Shown("light1") && Shown("light2"));
        Assert.False(Get<Scp173Teleporter>("SCP173").isAct || Get<oldman>("SCP106").isAct);
        Assert.True(Get<follow>("follower").isAct && Get<Scp966Ai>("SCP966").isAct);
    }

    [Fact]
    public void MenuResetsTheRunUnlessDtypIs2()
    {
        var home = At("keycard3");
        Frames(1);
        Get<Inventory>("player").item1 = 3;
        // While the menu is open, a card put in slot 1 and keycard3 moved to x 0 are both undone
        // on the next frame. A saved dtyp of 2 keeps them as set.
        Place("keycard3", 0);
        Frames(1);
        Assert.Equal(0, Get<Inventory>("player").item1);
        Near(home, At("keycard3"));

        Scene.Build();
        PlayerPrefs.SetInt("dtyp", 2);
        Frames(1);
        Get<Inventory>("player").item1 = 3;
        Place("keycard3", 0);
        Frames(1);
        Assert.Equal(3, Get<Inventory>("player").item1);
        Assert.Equal(0, At("keycard3").x);
    }

    [Fact]
    public void Job02_SettingsPanelOpensClosesAndClosesWithTheMenu()
    {
        Frames(1);
        Send("menu", "settOn");
        Assert.True(Shown("settings"));
        Send("menu", "settOff");
        Assert.False(Shown("settings"));
        Send("menu", "settOn");
        Send("menu", "Exit");
        Frames(1);
        Assert.False(Shown("settings") || Shown("settingsButton"));
    }

    [Fact]
    public void Job03_FirstRunGuideShowsThreePanelsThenIsDoneForGood()
    {
        Frames(1);
        Send("menu", "Exit");
        foreach (var panel in new[] { "guide1", "guide2", "guide3" })
        {
            Send("guide", "guided");
            Frames(1);
            // Each guided message shows exactly one panel, in the order guide1, guide2, guide3.
            Assert.Equal(new[] { panel }, new[] { "guide1", "guide2", "guide3" }.Where(Shown));
        }
        Send("guide", "guided");
        // The fourth guided message stores isGuide1 as 1. After Save, the rebuilt scene skips the
        // panels, and the first guided message turns the light on.
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("isGuide1"));
        PlayerPrefs.Save();

        Scene.Build();
        Frames(1);
        Send("menu", "Exit");
        Send("guide", "guided");
        Frames(1);
        Assert.False(Shown("guide1"));
        Assert.True(Shown("light"));
    }

    [Fact]
    public void Job21_SavedProgressSurvivesARestartOfTheExample()
    {
        // The first run's input carries the same menu Exit and four guide guided messages as
        // Job01. The second run's input is only "1".
        string run = "1\nmenu Exit\n" + string.Concat(Enumerable.Repeat("1\nguide guided\n", 4)) + "200\n";
        var input = Console.In;
        Console.SetIn(new StringReader(run));
        Program.Main();
        Console.SetIn(new StringReader("1\n"));
        Program.Main();
        Console.SetIn(input);
        // After the second run the saved progress shows: dtyp 2, the guide done, Progress 1,
        // jailed 0 and the squad off.
        Assert.Equal(2, Get<Scp173Teleporter>("SCP173").dtyp);
        Assert.Equal(1, Get<MainMenu>("menu").isGuid);
        Assert.Equal(1, Get<MainMenu>("menu").Progress);
        Assert.Equal(0, Get<Scp173Teleporter>("SCP173").jailed);
        Assert.False(Get<MtfSquad>("squad").isAct);
    }
}
