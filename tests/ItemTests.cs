/*
 * Checks pickups and the press handling of the three inventory slots. Press sends Down, runs the
 * given number of frames, sends Up and then runs one more frame. In these facts a hold of 1, 2 or
 * 9 frames drops an item, and a hold of 11 uses or toggles it.
 */
using UnityEngine;
using Xunit;

public class ItemTests : SceneTest
{
    Inventory Lib => Get<Inventory>("player");
    stats Stats => Get<stats>("player");

    void Press(string slot, int steps)
    {
        Send(slot, "Down");
        Frames(steps);
        Send(slot, "Up");
        Frames(1);
    }

    [Fact]
    public void Job07_PickingUpASlot3ItemIsRefusedWhileTheSlotIsFull()
    {
        Play();
        var armorHome = At("armor");
        Send("nvg", "pickup");
        Assert.Equal(3, Lib.item3);
        Assert.Equal(1, Lib.s3);
        Near(At("nullPos"), At("nvg"));
        Assert.Equal(1, Heard("nvg sound impact"));
        Frames(1);
        // The armor is refused while slot 3 holds the goggles (code 3), and it stays where it was.
        Send("armor", "pickup");
        Assert.Equal(3, Lib.item3);
        Near(armorHome, At("armor"));

        // A 2-frame press drops the goggles and frees the slot, so the armor goes in as code 4.
        Press("slot3", 2);
        Frames(1);
        Send("armor", "pickup");
        Assert.Equal(4, Lib.item3);

        Press("slot3", 2);
        Frames(1);
        // Painkillers go in as code 1 and, unlike the goggles, play no pickup sound.
        Send("painkillers", "pickup");
        Assert.Equal(1, Lib.item3);
        Assert.Equal(0, Heard("painkillers sound impact"));
        Near(At("nullPos"), At("painkillers"));
    }

    [Fact]
    public void Job08_Slot1ShortPressDropsLongPressUses()
    {
        Play();
        Lib.item1 = 3;
        Press("slot1", 9);
        Assert.Equal(0, Lib.item1);
        Near(At("droppos"), At("keycard3"));

        Lib.item1 = 9;
        Stats.hp = 50;
        Send("slot1", "Down");
        Frames(10);
        // After 10 held frames the medkit is still in slot 1. On the 11th it is used: hp goes from
        // 50 to 150 and the item moves to nullPos, before Up is even sent.
        Assert.Equal(9, Lib.item1);
        Frames(1);
        Assert.Equal(150, Stats.hp);
        Assert.Equal(0, Lib.item1);
        Near(At("nullPos"), At("medkit"));
        Assert.Equal(1, Heard("slot1 sound MedSound"));
        Assert.Equal("That's better!", Get<UnityEngine.UI.Text>("thought").text);
        Send("slot1", "Up");
        Frames(1);
        Assert.Equal(1, Heard("slot1 sound impact"));
    }

    [Fact]
    public void Slot2UsesItsOwnItemAndLeavesCardsAndUnknownCodes()
    {
        Play();
        Lib.item2 = 11;
        Stats.hp = 10;
        Get<LanguageSettings>("Main Camera").lng = 1;
        // Code 11 in slot 2, held 11 frames, raises hp from 10 to 120, with the thought in the
        // language set by lng 1.
        Press("slot2", 11);
        Assert.Equal(120, Stats.hp);
        Assert.Equal("Чувствую себя отлично!", Get<UnityEngine.UI.Text>("thought").text);

        Lib.item2 = 5;
        // A card (code 5) is kept on a long press and dropped as keycard5 on a short one. Code 12
        // is kept on a short press.
        Press("slot2", 11);
        Assert.Equal(5, Lib.item2);
        Press("slot2", 1);
        Assert.Equal(0, Lib.item2);
        Near(At("droppos"), At("keycard5"));

        Lib.item2 = 12;
        Press("slot2", 1);
        Assert.Equal(12, Lib.item2);
        Assert.Equal(3, Heard("slot2 sound impact"));
    }

    [Fact]
    public void Job09_Slot3TogglesNightVisionAndDrops()
    {
        Play();
        Send("nvg", "pickup");
        Frames(1);
        Assert.True(Shown("966a") && Shown("966f"));
        Press("slot3", 11);
        Assert.True(Get<NightVision>("nightVision").isAct);
        Assert.Equal(1, Heard("slot3 sound nvon"));
        Assert.True(Shown("light1"));
        Press("slot3", 11);
        Assert.False(Get<NightVision>("nightVision").isAct);
        Assert.Equal(3, Lib.item3);

        Press("slot3", 2);
        Assert.Equal(0, Lib.item3);
        Near(At("droppos"), At("nvg"));
        Frames(1);
        Assert.False(Shown("966a"));

        // Code 6 in slot 3 is not dropped by a short press.
        Lib.item3 = 6;
        Press("slot3", 2);
        Assert.Equal(6, Lib.item3);
    }
}
