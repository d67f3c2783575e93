/*
 * Runs a menu overlay that switches the scene between a menu state and a gameplay state every
 * frame. Start reads isGuid and Progress from PlayerPrefs, picks a random panel and, while
 * Tracker.dtyp is below 2, resets the door, inventory and pickups. Update saves those two values
 * each frame, repeats the reset while the squad is inactive, then turns lights, menu parts and the
 * AI on or off according to isAct, isGuid, Death.isAct, NightVisionItem.isAct and end.isEnd. Exit
 * closes the menu and, depending on dtyp, Progress and lng.isac, moves the camera rig to one of
 * two named scene objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Update keeps exactly one of these three panels active, chosen by rnd.
    /// </summary>
    public GameObject PanelOne;
    public GameObject PanelTwo;
    public GameObject PanelThree;

    public MtfTeleport TeleportHandler;
    public Inventory lib;

    public SceneResetter Death;
    /// <summary>
    /// Saved under the "sac" key; while it is zero, Exit always takes the camera1 path.
    /// </summary>
    public int Progress;
    public Scp173Teleporter Tracker;

    public follow FollowerAi;
    public oldman OldMan;
    public Scp966Ai Scp966;
    public ending end;

    public GameObject settings;
    public GameObject settB;
    public DoorController door;
    public GameObject light;
    public GameObject light1;
    public GameObject light2;
    public GameObject Eye;
    public GameObject CameraRig;
    public GameObject PartOne;
    public GameObject PartTwo;
    public GameObject PartThree;
    public GameObject PartFour;
    /// <summary>
    /// Saved under "isGuide1"; while it is zero and the menu is closed, the gameplay lights, eye
    /// and AI stay off.
    /// </summary>
    public int isGuid;
    public MtfSquad SquadController;
    public MtfRightGuard RightSpawner;
    public MtfLeftGuard LeftSpawner;
    public Transform PlayerTransform;
    public Transform CameraTransform;
    public NightVision NightVisionItem;
    /// <summary>
    /// Menu-open flag read by Update every frame; Exit clears it.
    /// </summary>
    public bool isAct;
    /// <summary>
    /// Random.Range with ints excludes the upper bound, so this holds 1, 2 or 3.
    /// </summary>
    public int rnd;
    public LanguageSettings lng;

    public void settOn()
    {
        settings.SetActive(true);
    }

    public void settOff()
    {
        settings.SetActive(false);
    }

    /// <summary>
    /// Moves the camera only while Tracker.dtyp is below 2; otherwise it just closes the menu.
    /// Example: Progress 3 and lng.isac 0 send the camera to camera2 and the player to plypos2, and
    /// set dtyp to 2, so the reset blocks in Start and Update no longer run.
    /// </summary>
    public void Exit()
    {
        if (Tracker.dtyp < 2)
        {
            if (Progress == 0)
            {
                // An active object named camera1 must be in the scene, because GameObject.Find
                // returns null when none matches.
                CameraRig.transform.position = GameObject.Find("camera1").transform.position;
                SquadController.isAct = true;
                LeftSpawner.num = 1; RightSpawner.num = 1;
            }
            else
            {
                if (lng.isac == 1)
                {
                    CameraRig.transform.position = GameObject.Find("camera1").transform.position;
                    SquadController.isAct = true;
                    LeftSpawner.num = 1; RightSpawner.num = 1;
                }
                else
                {
                    CameraRig.transform.position = GameObject.Find("camera2").transform.position;
                    PlayerTransform.position = GameObject.Find("plypos2").transform.position;
                    Tracker.dtyp = 2;
                    // Stores the new dtyp under the "dtyp" key in PlayerPrefs.
                    PlayerPrefs.SetInt("dtyp", Tracker.dtyp);
                }
            }
        }
        // Runs on every path, so the next Update switches to the gameplay state.
        isAct = false;
    }

    void Start()
    {
        // GetInt returns 0 for a missing key, so with no saved data isGuid and Progress both start
        // at 0.
        isGuid = PlayerPrefs.GetInt("isGuide1");
        Progress = PlayerPrefs.GetInt("sac");
        rnd = UnityEngine.Random.Range(1, 4);

        // Reopens the door, empties all three inventory slots, resets each pickup held by Death
        // and turns off the AI references Death holds.
        if (Tracker.dtyp < 2)
        {
            TeleportHandler.reset();
            door.GetComponent<Animator>().SetBool("isopen", true);
            door.togg = true;
            LeftSpawner.num = 1; RightSpawner.num = 1;
            lib.slot1 = false; lib.slot2 = false; lib.slot3 = false;
            lib.s1 = 0; lib.s2 = 0; lib.s3 = 0;
            lib.item1 = 0; lib.item2 = 0; lib.item3 = 0;
            Death.PlayerItems.Reset();
            Death.KeycardLevel1.Reset();
            Death.KeycardLevel2.Reset();
            Death.KeycardLevel3.Reset();
            Death.KeycardLevel4.Reset();
            Death.KeycardLevel5.Reset();
            Death.KeycardOmni.Reset();
            Death.NightVision.Reset();
            Death.Painkillers.Reset();
            Death.Cup.Reset();
            Death.medic.Reset();
            Death.water.Reset();
            Death.Scp500Items.Reset();
            Death.armor.Reset();
            Death.ssuit.Reset();
            Death.Scp714Items.Reset();
            Death.Scp178Items.Reset();
            Death.Scp096Items.Reset();
            Death.Scp173Items.Reset();
            Death.Scp106Items.Reset();
            Death.Scp049Items.Reset();
            Death.Scp966Ref.isAct = false;
            Death.TeleportRef.isAct = false;
            Death.FollowerRef.isAct = false;
            Death.FollowerRef.isat = false;
            Death.OldManRef.isAct = false;
        }
    }

    void Update()
    {
        // Saved every frame, so changes other code makes to isGuid or Progress persist.
        PlayerPrefs.SetInt("isGuide1", isGuid);
        PlayerPrefs.SetInt("sac", Progress);
        // Repeats every frame while the squad is inactive, so the inventory stays empty until
        // SquadController.isAct becomes true, which Exit sets on its camera1 path.
        if (!SquadController.isAct && Tracker.dtyp < 2)
        {
            door.GetComponent<Animator>().SetBool("isopen", true);
            door.togg = true;
            lib.slot1 = false; lib.slot2 = false; lib.slot3 = false;
            lib.s1 = 0; lib.s2 = 0; lib.s3 = 0;
            lib.item1 = 0; lib.item2 = 0; lib.item3 = 0;
            Death.PlayerItems.Reset();
            Death.KeycardLevel1.Reset();
            Death.KeycardLevel2.Reset();
            Death.KeycardLevel3.Reset();
            Death.KeycardLevel4.Reset();
            Death.KeycardLevel5.Reset();
            Death.KeycardOmni.Reset();
            Death.NightVision.Reset();
            Death.Painkillers.Reset();
            Death.Cup.Reset();
            Death.medic.Reset();
            Death.ssuit.Reset();
            Death.Scp714Items.Reset();
            Death.Scp178Items.Reset();
            Death.Scp096Items.Reset();
            Death.Scp173Items.Reset();
            Death.Scp106Items.Reset();
            Death.Scp049Items.Reset();
            Death.Scp966Ref.isAct = false;
            Death.TeleportRef.isAct = false;
            Death.FollowerRef.isAct = false;
            Death.FollowerRef.isat = false;
            Death.OldManRef.isAct = false;
        }
        // Menu open: gameplay lights, eye and AI are off, and the four parts and the settings
        // button are shown.
        if (isAct)
        {
            TeleportHandler.isAct = false;
            light.SetActive(false);
            light1.SetActive(false);
            light2.SetActive(false);
            Eye.SetActive(false);
            PartOne.SetActive(true);
            PartTwo.SetActive(true);
            PartThree.SetActive(true);
            PartFour.SetActive(true);
            Scp966.isAct = false;
            Tracker.isAct = false;
            FollowerAi.isAct = false;
            OldMan.isAct = false;
            settB.SetActive(true);
        }
        if (!isAct)
        {
            settB.SetActive(false);
            settings.SetActive(false);
            // With isGuid at 0, the menu parts and the gameplay objects are both hidden.
            if (isGuid == 0)
            {
                light.SetActive(false);
                light1.SetActive(false);
                light2.SetActive(false);
                Eye.SetActive(false);
                PartOne.SetActive(false);
                PartTwo.SetActive(false);
                PartThree.SetActive(false);
                PartFour.SetActive(false);
                Scp966.isAct = false;
                Tracker.isAct = false;
                FollowerAi.isAct = false;
                OldMan.isAct = false;
            }
            else
            {
                TeleportHandler.isAct = true;
                // While Death.isAct is true, nothing in this block runs, so the objects keep their
                // previous state.
                if (!Death.isAct)
                {
                    light.SetActive(true);
                    // light1 and light2 follow the night vision item.
                    if (!NightVisionItem.isAct)
                    {
                        light1.SetActive(false);
                        light2.SetActive(false);
                    }
                    else
                    {
                        light1.SetActive(true);
                        light2.SetActive(true);
                    }
                    Eye.SetActive(true);
                    PartOne.SetActive(false);
                    PartTwo.SetActive(false);
                    PartThree.SetActive(false);
                    PartFour.SetActive(false);
                    Scp966.isAct = true;
                    // After the ending, Tracker and OldMan stay off while Scp966 and FollowerAi
                    // keep running.
                    if (!end.isEnd)
                    {
                        Tracker.isAct = true;
                        OldMan.isAct = true;
                    }
                    else
                    {
                        Tracker.isAct = false;
                        OldMan.isAct = false;
                    }
                    FollowerAi.isAct = true;
                }
            }
        }
        // rnd is set only in Start, so the same panel stays visible for the life of this
        // component.
        if (rnd == 1) { PanelOne.SetActive(true); PanelTwo.SetActive(false); PanelThree.SetActive(false); }
        if (rnd == 2) { PanelOne.SetActive(false); PanelTwo.SetActive(true); PanelThree.SetActive(false); }
        if (rnd == 3) { PanelOne.SetActive(false); PanelTwo.SetActive(false); PanelThree.SetActive(true); }
    }
}
