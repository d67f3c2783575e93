/*
 * Drives the two ways a run closes, death and the ending, and checks what each resets and shows.
 * Both facts first change the run by setting inventory, positions or creature fields, and then run
 * a frame. They assert that those values are restored, then send the screen's own message to
 * return to the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndTests : SceneTest
{
    [Fact]
    public void Job16_DeathOpensTheScreenThatResetsTheRunUntilNext()
    {
        Play();
        var lib = Get<Inventory>("player");
        var keycardHome = At("keycard3");
        lib.item1 = 3;
        lib.s3 = 1;
        Place("keycard3", 0);
        Place("player", 7);
        Place("guardR", 9);
        Get<follow>("follower").State = 3;
        Get<Scp173Teleporter>("SCP173").dtyp = 1;
        // Negative hp is the trigger. One frame later the death screen is up and each field
        // changed above is back at its start: hp 100, empty slots, keycard3 home, player at x 0
        // and dtyp 0 saved.
        Get<stats>("player").hp = -10;
        Frames(1);
        Assert.True(Get<SceneResetter>("death").isAct);
        Assert.Equal(100, Get<stats>("player").hp);
        Assert.Equal(0, lib.item1 + lib.s3);
        Near(keycardHome, At("keycard3"));
        Assert.Equal(0, At("player").x);
        Near(At("guardStartR"), At("guardR"));
        Assert.Equal(1, Get<follow>("follower").State);
        Assert.Equal(0, PlayerPrefs.GetInt("dtyp"));
        Assert.False(Get<Scp173Teleporter>("SCP173").isAct || Get<oldman>("SCP106").isAct || Get<follow>("follower").isAct);
        Assert.True(Shown("vignette") && Shown("deathPanel1") && Shown("deathPanel2"));
        Assert.False(Shown("light") || Shown("eye"));
        Assert.False(Get<Rigidbody2D>("console").simulated);

        // Five frames later the light is still off; only the "next" message leads back to the
        // menu.
        Frames(5);
        Assert.False(Shown("light"));
        Send("death", "next");
        Frames(1);
        Assert.True(Get<MainMenu>("menu").isAct);
        Assert.False(Shown("vignette") || Shown("deathPanel1"));
        Assert.True(Shown("part1"));
    }

    [Fact]
    public void Job17_TheEndingOpensTheEndScreenAndItsCurtains()
    {
        Play();
        Get<ending>("ending").isEnd = true;
        // With isEnd set, reaching x 56 opens the end screen within one frame. The gate guard's
        // Roll animation plays, and the shoot and term sounds play once each.
        Place("player", 56);
        Frames(1);
        Assert.True(Get<EndScreen>("endScreen").isAct);
        Assert.Equal(1, Heard("gateGuard animator plays Roll"));
        Assert.Equal(1, Heard("ending sound shoot"));
        Assert.Equal(1, Heard("ending sound term"));
        // The title, result text and story panel are filled one frame after the screen opens.
        Frames(1);
        Assert.Equal("Contract with SCP-079", Get<Text>("title").text);
        Assert.Equal("You escaped, but you were killed by the guards.", Get<Text>("result").text);
        Assert.True(Shown("pathStory11") && !Shown("pathStory21"));
        Assert.True(Shown("endPanel1") && Shown("endVignette"));
        Assert.Equal(0, At("player").x);
        Frames(100);
        Assert.False(Shown("light") || Shown("eye"));
        Assert.False(Get<Scp173Teleporter>("SCP173").isAct || Get<oldman>("SCP106").isAct || Get<follow>("follower").isAct);

        // Only one curtain is closed at a time: closing 3 reopens 1, and toggling 3 again opens
        // it.
        Send("endScreen", "ToggleScreen1");
        Assert.True(Get<Animator>("curtain1").GetBool("isCl"));
        Assert.False(Get<Animator>("curtain2").GetBool("isCl"));
        Send("endScreen", "ToggleScreen3");
        Assert.False(Get<Animator>("curtain1").GetBool("isCl"));
        Assert.True(Get<Animator>("curtain3").GetBool("isCl"));
        Send("endScreen", "ToggleScreen3");
        Assert.False(Get<Animator>("curtain3").GetBool("isCl"));

        Send("endScreen", "ReturnToMenu");
        Frames(1);
        Assert.True(Get<MainMenu>("menu").isAct);
        Assert.False(Get<EndScreen>("endScreen").isAct || Shown("endPanel1"));
    }

    [Fact]
    public void TheOtherEndingPlaysFoundAndTextsFollowTheLanguage()
    {
        Play();
        // endType 1 plays found instead of shoot and shows pathStory21. Language 2 gives the
        // Polish situation text.
        Get<EndScreen>("endScreen").endType = 1;
        Get<LanguageSettings>("Main Camera").lng = 2;
        Get<ending>("ending").isEnd = true;
        Place("player", 55.1f);
        Frames(2);
        Assert.Equal(1, Heard("ending sound found"));
        Assert.Equal(0, Heard("ending sound shoot"));
        Assert.Equal("Jesteś chroniony", Get<Text>("situation").text);
        Assert.True(Shown("pathStory21") && !Shown("pathStory11"));
    }
}
