/*
 * Holds the game in a reset state while isAct is true. Every frame it restores player health,
 * inventory slots, item objects, SCP and MTF controllers, positions and lights, and shows the
 * vignette and both panels. next() hands control to the menu by setting menu.isAct and clearing
 * isAct. While isAct is false, each frame re-enables the console's physics and hides the vignette
 * and panels.
 */
using UnityEngine;

public class SceneResetter : MonoBehaviour
{
    public Inventory lib;
    public itemsSave PlayerItems;
    public itemsSave KeycardLevel1;
    public itemsSave KeycardLevel2;
    public itemsSave KeycardLevel3;
    public itemsSave KeycardLevel4;
    public itemsSave KeycardLevel5;
    public itemsSave KeycardOmni;
    public itemsSave NightVision;
    public itemsSave Painkillers;
    public itemsSave Cup;
    public itemsSave medic;
    public itemsSave water;
    public itemsSave Scp500Items;
    public itemsSave armor;
    public itemsSave ssuit;
    public itemsSave Scp714Items;
    public itemsSave Scp178Items;
    public itemsSave Scp096Items;
    public itemsSave Scp173Items;
    public itemsSave Scp106Items;
    public itemsSave Scp049Items;
    public MainMenu menu;
    public stats stats;
    public Transform posl;
    public Transform posr;
    public Transform MtfLeft;
    public Transform MtfRight;
    public Scp173Teleporter TeleportRef;
    public follow FollowerRef;
    public oldman OldManRef;
    public Scp966Ai Scp966Ref;
    public GameObject light;
    public GameObject light1;
    public GameObject light2;
    public GameObject EyeObject;
    public GameObject vinetka;
    public GameObject PanelOne;
    public GameObject PanelTwo;
    public Scp079Controller Scp079Ref;
    public RoomDoorCounter RdcRef;
    public MtfSquad MtfSquadRef;
    public MtfTeleport MtfTeleporterRef;

    public bool isAct;
    public GameObject ConsoleObject;

    /// <summary>
    /// next() does not undo the reset itself. Clearing isAct makes the next Update run the else
    /// branch.
    /// </summary>
    public void next()
    {
        menu.isAct = true;
        isAct = false;
    }

    void Update()
    {
        // The whole reset repeats every frame while isAct stays true, not once, so any change made
        // elsewhere during that time is overwritten on the next frame.
        if (isAct)
        {
            TeleportRef.jailed = 0;
            MtfTeleporterRef.reset();
            // The console body stays out of physics simulation for as long as the reset state
            // lasts.
            ConsoleObject.GetComponent<Rigidbody2D>().simulated = false;
            stats.hp = 100;
            RdcRef.rdcact = 0;
            Scp079Ref.typ = 1;
            MtfSquadRef.isAct = false;
            TeleportRef.dtyp = 0;
            // dtyp is zeroed and also written to PlayerPrefs, so the cleared value persists beyond
            // this scene.
            PlayerPrefs.SetInt("dtyp", TeleportRef.dtyp);
            MtfLeft.position = posl.position;
            MtfRight.position = posr.position;
            // Slot flags, s values and item values of all three inventory slots go back to false
            // and 0. DoorController's card check reads item1 and item2.
            lib.slot1 = false;
            lib.slot2 = false;
            lib.slot3 = false;
            lib.s1 = 0;
            lib.s2 = 0;
            lib.s3 = 0;
            lib.item1 = 0;
            lib.item2 = 0;
            lib.item3 = 0;
            // Every itemsSave reference gets Reset() on each frame of the reset state.
            PlayerItems.Reset();
            KeycardLevel1.Reset();
            KeycardLevel2.Reset();
            KeycardLevel3.Reset();
            KeycardLevel4.Reset();
            KeycardLevel5.Reset();
            KeycardOmni.Reset();
            NightVision.Reset();
            Painkillers.Reset();
            Cup.Reset();
            medic.Reset();
            water.Reset();
            Scp500Items.Reset();
            armor.Reset();
            ssuit.Reset();
            Scp714Items.Reset();
            Scp178Items.Reset();
            Scp096Items.Reset();
            Scp173Items.Reset();
            Scp106Items.Reset();
            Scp049Items.Reset();
            light.SetActive(false);
            light1.SetActive(false);
            light2.SetActive(false);
            EyeObject.SetActive(false);
            vinetka.SetActive(true);
            PanelOne.SetActive(true);
            PanelTwo.SetActive(true);
            Scp966Ref.isAct = false;
            TeleportRef.isAct = false;
            FollowerRef.isAct = false;
            // The follower is set to State 1 here, not to 0.
            FollowerRef.State = 1;
            FollowerRef.isat = false;
            OldManRef.isAct = false;
            OldManRef.ActivateTimer = 0;
            OldManRef.isActive = false;
        }
        else
        {
            // The else branch also runs every frame, so the console physics and hidden panels are
            // reasserted continuously once the reset state ends.
            ConsoleObject.GetComponent<Rigidbody2D>().simulated = true;
            vinetka.SetActive(false);
            PanelOne.SetActive(false);
            PanelTwo.SetActive(false);
        }
    }
}
