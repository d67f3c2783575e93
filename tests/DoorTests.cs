/*
 * Exercises door clicks, card checks and forced openings through messages sent to the door
 * objects. Stand moves the player and runs one frame, so reach-dependent buttons are updated
 * before each Send. Each fact reads the door's togg flag together with its animator's isopen, the
 * heard sounds and the thought text.
 */
using UnityEngine;
using Xunit;

public class DoorTests : SceneTest
{
    DoorController Door(string name) => Get<DoorController>(name);
    string Thought => Get<UnityEngine.UI.Text>("thought").text;

    void Stand(float x)
    {
        Place("player", x);
        Frames(1);
    }

    [Fact]
    public void Job06_DoorsOpenAndCloseAndCardDoorsNeedACard()
    {
        Play();
        Stand(-21);
        // From x -21 the door is in reach, so both of its buttons show. Each click flips togg and
        // isopen and plays one open or close sound.
        Assert.True(Shown("doorButton1") && Shown("doorButton2"));
        Send("door", "click");
        Assert.True(Door("door").togg && Get<Animator>("door").GetBool("isopen"));
        Assert.Equal(1, Heard("door sound open"));
        Send("door", "click");
        Assert.False(Door("door").togg || Get<Animator>("door").GetBool("isopen"));
        Assert.Equal(1, Heard("door sound close"));

        Stand(-49);
        Send("cardDoor", "click");
        Assert.False(Door("cardDoor").togg);
        // With no card set, the card door stays shut, shows the refusal thought and plays
        // DenySound.
        Assert.Equal("My card does not fit!", Thought);
        Assert.Equal(1, Heard("cardDoor sound DenySound"));
        Get<Inventory>("player").item2 = 4;
        Send("cardDoor", "click");
        Assert.True(Door("cardDoor").togg);
        Send("cardDoor", "click");
        Assert.False(Door("cardDoor").togg || Get<Animator>("cardDoor").GetBool("isopen"));
        Assert.Equal(1, Heard("cardDoor sound open"));
        Assert.Equal(1, Heard("cardDoor sound close"));
    }

    [Fact]
    public void CardMustBeFromRequiredLevelTo6AndTheRefusalSpeaksTheChosenLanguage()
    {
        Play();
        Stand(-49);
        var lib = Get<Inventory>("player");
        Get<LanguageSettings>("Main Camera").lng = 3;
        // Worked range: code 2 is refused, and so is 7. Code 3, further down, opens the door.
        lib.item1 = 2;
        Send("cardDoor", "click");
        Assert.Equal("¡Mi tarjeta no encaja!", Thought);
        lib.item1 = 7;
        Send("cardDoor", "click");
        Assert.False(Door("cardDoor").togg);
        // Language 6 yields the same Spanish line as language 3. A refusal also turns the
        // ThoughtDisplay back on after it was switched off.
        Get<LanguageSettings>("Main Camera").lng = 6;
        Get<ThoughtDisplay>("mind").isAct = false;
        Send("cardDoor", "click");
        Assert.True(Get<ThoughtDisplay>("mind").isAct);
        Assert.Equal("¡Mi tarjeta no encaja!", Thought);
        // Three refusals so far: code 2, code 7, then code 7 again under language 6.
        Assert.Equal(3, Heard("cardDoor sound DenySound"));
        lib.item1 = 3;
        Send("cardDoor", "click");
        Assert.True(Door("cardDoor").togg);
    }

    [Fact]
    public void ClicksFromBeyond4UnitsOrAnotherRoomDoNothing()
    {
        Play();
        // At -19.9 the player is beyond the 4-unit reach, so the click is ignored and the buttons
        // stay hidden.
        Stand(-19.9f);
        Send("door", "click");
        Assert.False(Door("door").togg);
        Assert.False(Shown("doorButton1"));
        Stand(-21);
        // The player is back in reach, but a room number of 2 on Yplace still blocks the click.
        Get<Yplace>("player").num = 2;
        Send("door", "click");
        Assert.False(Door("door").togg);
    }

    [Fact]
    public void StartDoorDoesNotWorkWhileTheSquadIsOn()
    {
        Frames(1);
        Send("menu", "Exit");
        Frames(1);
        Send("startDoor", "click");
        // During the escort the start door is already open. A click leaves it open, with a "Does
        // not work" thought and one DenySound.
        Assert.True(Door("startDoor").togg);
        Assert.Equal("Does not work", Thought);
        Assert.Equal(1, Heard("startDoor sound DenySound"));
    }

    [Fact]
    public void GuardsAnd049OpenAClosedDoorOnContactAndNeverCloseIt()
    {
        Play();
        Send("door", "OnTriggerEnter2D", "wall");
        Assert.False(Door("door").togg);
        Send("door", "OnTriggerEnter2D", "guardL");
        Assert.True(Door("door").togg);
        // A second guard contact leaves the door open: contact only opens it.
        Send("door", "OnTriggerEnter2D", "guardL");
        Assert.True(Door("door").togg);
        Send("cardDoor", "OnTriggerEnter2D", "SCP049");
        Assert.True(Door("cardDoor").togg && Get<Animator>("cardDoor").GetBool("isopen"));
    }

    [Fact]
    public void Scp173NearTheLeftPointForcesTheDoorOpen()
    {
        Play();
        Get<Scp079Controller>("SCP079").isUse = true;
        Place("SCP173", -26);
        Stand(-21);
        Assert.False(Door("door").togg);
        // Moving 173 from -26 to -25.5 forces the door open, with the open173 sound.
        Place("SCP173", -25.5f);
        Frames(1);
        Assert.True(Door("door").togg);
        Assert.Equal(1, Heard("door sound open173"));
    }

    [Fact]
    public void AClosedDoorBetweenThePlayerAnd173Holds173()
    {
        Play();
        Get<Scp079Controller>("SCP079").isUse = true;
        Place("SCP173", -28);
        Stand(-21);
        // The door is closed and 173 is at -28, on the far side from the player, so isDoors is
        // set. Opening the door clears it. After the door closes again, 173 at -22, on the
        // player's side, leaves it clear.
        Assert.True(Get<Scp173Teleporter>("SCP173").isDoors);
        Send("door", "click");
        Frames(1);
        Assert.False(Get<Scp173Teleporter>("SCP173").isDoors);
        Send("door", "click");
        Place("SCP173", -22);
        Frames(1);
        Assert.False(Get<Scp173Teleporter>("SCP173").isDoors);
    }
}
