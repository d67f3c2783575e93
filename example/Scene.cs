/*
 * Builds the whole scene in code. Engine.Clear first empties any earlier scene; then this creates
 * every named object at its place on the x axis, adds components and fills their references the
 * way the inspector would. Build must run before any frame, because the first frame's Awake is
 * what lets itemsSave record the positions set here. Some references are circular, so the menu is
 * wired into the teleporter, death screen and end screen only after it exists. At the end a few
 * objects are hidden, and a silent report marks the rest as already shown, so later output lists
 * only changes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, as Unity's scene file would hold it: the objects, their components and
/// the values the inspector gives them. Everything stands in room 1 along the x axis; the player
/// starts at 0 between the guards, with the start door 4 units to the right.
/// </summary>
public static class Scene
{
    /// <summary>Any object of the scene by name, shown or hidden.</summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// The parent is set first and the position second, so x and y are the place in the world, not
    /// an offset from the parent.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// A new clip on each call: many scripts get their own clip named "impact", and a sound line
    /// names only the clip, not which one it is.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Each label is its own object holding a Text, so the report shows its text under that name
    /// whenever it changes.
    /// </summary>
    static Text Label(string name) => Obj(name).AddComponent<Text>();

    /// <summary>
    /// Only objects made here carry a Collider2D, so only they give a collider when named as the
    /// other object of a command; any other object passes null.
    /// </summary>
    static GameObject Touchable(string name, float x, string tag = "Untagged")
    {
        var o = Obj(name, x);
        o.tag = tag;
        o.AddComponent<Collider2D>();
        return o;
    }

    public static void Build()
    {
        // Clear empties the object list, the log and loaded PlayerPrefs, so calling Build again
        // starts a fresh scene rather than adding a second copy.
        Engine.Clear();

        // The player, its left and right points and the points 173 jumps to, which move with it.
        var player = Touchable("player", 0);
        var pc = player.AddComponent<plycontr>();
        // pr and pl are created at the player's own x of 0, as its children.
        pc.pr = Obj("playerRight", 0, 0, player);
        pc.pl = Obj("playerLeft", 0, 0, player);
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<PlayerAnimator>().Player = pc;
        player.AddComponent<CollisionSensor>().PlayerRef = pc;
        var lib = player.AddComponent<Inventory>();
        var st = player.AddComponent<stats>();
        var place = player.AddComponent<Yplace>();
        // Room 1 matches 173's Yplace and the num of every door and distance tracker below; the
        // doors hold this very component as PlaceRef.
        place.num = 1;
        var stamina = player.AddComponent<run>();
        // Stamina starts full at 100; both move buttons hold this same component.
        stamina.stam = 100;
        var playerSave = player.AddComponent<itemsSave>();
        var ply = player.transform;
        // plyl and plyr stand half a unit left and right of the player; the guards, 106 and the
        // follower all get these two points.
        var plyl = Obj("plyl", -0.5f, 0, player);
        var plyr = Obj("plyr", 0.5f, 0, player);
        // The near jump points are 4 units from the player and the far ones 7: with the player at
        // 0, pos1 is at -4 and pos2 at -7.
        var pos1 = Obj("pos1", -4, 0, player).transform;
        var pos4 = Obj("pos4", 4, 0, player).transform;
        var pos2 = Obj("pos2", -7, 0, player).transform;
        var pos3 = Obj("pos3", 7, 0, player).transform;
        Obj("droppos", 1, 0, player);

        // Fixed places that the scripts look up by name.
        Obj("nullPos", 0, -200);
        // stypos, like nullPos above at y -200, lies off the x axis where all the rest stands;
        // SCP106 starts at this same spot, (0, -100).
        Obj("stypos", 0, -100);
        // s173pos sits where SCP173 itself starts, at x -10, and s173pos2 two units nearer the
        // player.
        Obj("s173pos", -10);
        Obj("s173pos2", -8);
        // pos5 and pos6 lie 12 units either side of the player's start, and 106posL and 106posR 8
        // units either side.
        Obj("pos5", -12);
        Obj("pos6", 12);
        Obj("106posL", -8);
        Obj("106posR", 8);
        // j173 and 173j2 lie far to the left and 10 units below the axis.
        Obj("j173", -80, -10);
        Obj("173j2", -90, -10);
        // camera1 sits at the player's start; camera2 and plypos2 share x 10.
        Obj("camera1", 0);
        Obj("camera2", 10);
        Obj("plypos2", 10);

        // The camera rig, with the camera and the language settings on "Main Camera".
        var rig = Obj("CameraRig");
        // The camera is a child of the rig; the menu later gets both, the rig as CameraRig and the
        // camera's transform.
        var cam = Obj("Main Camera", 0, 0, rig);
        cam.AddComponent<Camera>();
        var drag = cam.AddComponent<cdrag>();
        // cdrag reads the same stats component that the player carries.
        drag.stats = st;
        // This one LanguageSettings is handed to the doors, guards, slots, end screen and menu.
        var lang = cam.AddComponent<LanguageSettings>();

        // Screen overlays and thoughts.
        var fx = Obj("effects");
        var eff = fx.AddComponent<EffScreen>();
        // Of the four overlays, pain, ras and otr are hidden at the end of Build, while safe stays
        // shown.
        eff.PainOverlay = Obj("pain");
        eff.RasOverlay = Obj("ras");
        eff.SafeOverlay = Obj("safe");
        eff.OtrOverlay = Obj("otr");
        var mind = Obj("mind").AddComponent<ThoughtDisplay>();
        mind.mindText = Label("thought");
        // mindTxt is the very object that holds mindText, not a separate one.
        mind.mindTxt = mind.mindText.gameObject;
        var fps = Obj("fps").AddComponent<FpsCounter>();
        fps.fpsText = Label("fpsText");

        // Blinking and the move buttons.
        var bl = Obj("blink").AddComponent<blinck>();
        // The blink effect object is hidden at the end of Build.
        bl.BlinkEffect = Obj("blinkEffect");
        var right = Obj("right").AddComponent<andrcon>();
        // Both buttons share the player's plycontr, its stamina and its object; only the right one
        // sets IsRight, and the left one is a different class.
        right.Player = pc;
        right.run = stamina;
        right.Body = player;
        right.WalkObject = Obj("walkIconR");
        right.RunObject = Obj("runIconR");
        right.IsRight = true;
        var left = Obj("left").AddComponent<andrconl>();
        left.Player = pc;
        left.run = stamina;
        left.Body = player;
        left.WalkObject = Obj("walkIconL");
        left.RunObject = Obj("runIconL");

        // Game state that other parts of the larger program drive.
        var teleport = Obj("mtfTeleport").AddComponent<MtfTeleport>();
        var nightVision = Obj("nightVision").AddComponent<NightVision>();
        var scp079 = Obj("SCP079").AddComponent<Scp079Controller>();
        // typ starts at 1; 173, 106, the death screen and the end screen all hold this one
        // controller.
        scp079.typ = 1;
        var rdc = Obj("roomDoors").AddComponent<RoomDoorCounter>();
        var console = Obj("console");
        // The console's Rigidbody2D starts simulated with zero velocity, so each frame's physics
        // step moves it only once something sets a velocity.
        console.AddComponent<Rigidbody2D>();

        // The guard squad.
        var squadObj = Obj("squad");
        var squad = squadObj.AddComponent<MtfSquad>();
        squad.MtfTeleporter = teleport;
        // Each guard has a live and a dead object, and the squad is given all four.
        squad.livemtf1 = Obj("mtfLive1");
        squad.livemtf2 = Obj("mtfLive2");
        squad.DeadMtfOne = Obj("mtfDead1");
        squad.DeadMtfTwo = Obj("mtfDead2");
        squad.Siren = Obj("siren");
        squad.AmbientOne = Obj("ambient1");
        squad.AmbientTwo = Obj("ambient2");
        // The guard starts are 2 units either side of the player. d25 and d26 flank the start door
        // at 4, half a unit left and one and a half right; d1s stands beyond it at 6 and d2s at 1.
        var guardStartL = Obj("guardStartL", -2).transform;
        var guardStartR = Obj("guardStartR", 2).transform;
        var d25 = Obj("d25", 3.5f).transform;
        var d26 = Obj("d26", 5.5f).transform;
        var d1s = Obj("d1s", 6).transform;
        var d2s = Obj("d2s", 1).transform;

        // SCP-173, its sprites, its wall triggers and the doors of its cell.
        var scp173 = Touchable("SCP173", -10);
        var tp = scp173.AddComponent<Scp173Teleporter>();
        scp173.AddComponent<AudioSource>();
        var place173 = scp173.AddComponent<Yplace>();
        place173.num = 1;
        var save173 = scp173.AddComponent<itemsSave>();
        tp.stats = st;
        tp.bl = bl;
        tp.eff = eff;
        // 173 gets the player's transform and the four jump points that are children of it.
        tp.ply = ply;
        tp.pos1 = pos1; tp.pos2 = pos2; tp.pos3 = pos3; tp.pos4 = pos4;
        tp.ri = Obj("173right", 0, 0, scp173);
        tp.le = Obj("173left", 0, 0, scp173);
        tp.s = Obj("173stand", 0, 0, scp173);
        tp.j = Obj("173jailed", 0, 0, scp173);
        // Each cell door has an intact and a broken object.
        tp.d1live = Obj("cellDoor1");
        tp.d2live = Obj("cellDoor2");
        tp.DoorOneDead = Obj("cellDoor1Broken");
        tp.DoorTwoDead = Obj("cellDoor2Broken");
        tp.Scp079 = scp079;
        tp.MtfSquadState = squad;
        // yD is the player's room and y173 is 173's own; both are 1 at start.
        tp.yD = place;
        tp.y173 = place173;
        tp.impact = Clip("impact"); tp.impact1 = Clip("impact1"); tp.impact2 = Clip("impact2");
        tp.impact3 = Clip("impact3"); tp.impact4 = Clip("impact4");
        // The wall triggers are made at -11 and -9, one unit either side of 173, then made its
        // children; both point back to the teleporter.
        tp.tptrigg1 = Touchable("wallTriggerL", -11).AddComponent<tptrigg>();
        tp.tptrigg2 = Touchable("wallTriggerR", -9).AddComponent<tptrigg>();
        tp.tptrigg1.transform.parent = scp173.transform;
        tp.tptrigg2.transform.parent = scp173.transform;
        tp.tptrigg1.Teleporter = tp;
        tp.tptrigg2.Teleporter = tp;
        // A separate object tagged wall at -60, touchable so that a command can name it as the
        // contact.
        Touchable("wall", -60, "wall");

        // Doors: the start door that the lead guard closes, a plain door and a card door, far
        // enough apart that the player is within 13 units of one at a time.
        var doorSet = Obj("doors").AddComponent<ddoor>();
        // Builds one door on the shared player references. Its tracker measures from the player's
        // transform to points half a unit either side of the door and, like the door, counts room
        // 1; disup gets the tracker and two button objects.
        DoorController Door(string name, float x)
        {
            var o = Obj(name, x);
            o.AddComponent<AudioSource>();
            o.AddComponent<Animator>();
            var dist = o.AddComponent<DistanceTracker>();
            dist.PlayerTransform = ply;
            dist.LeftPoint = Obj(name + "L", x - 0.5f).transform;
            dist.RightPoint = Obj(name + "R", x + 0.5f).transform;
            dist.num = 1;
            dist.PlaceRef = place;
            var up = o.AddComponent<disup>();
            up.dist = dist;
            up.butt = Obj(name + "Button1");
            up.butt1 = Obj(name + "Button2");
            var d = o.AddComponent<DoorController>();
            // Each door reads the player's inventory, shows thoughts in the shared label and knows
            // the teleporter and the squad.
            d.lib = lib;
            d.mind = mind;
            d.TeleportRef = tp;
            d.impact = Clip("impact"); d.open = Clip("open"); d.close = Clip("close");
            d.open173 = Clip("open173"); d.Scp079Sound = Clip("Scp079Sound"); d.DenySound = Clip("DenySound");
            d.MtfSquadRef = squad;
            d.dist = dist;
            d.lang = lang;
            d.num = 1;
            d.PlaceRef = place;
            return d;
        }
        // Doors stand 28 units apart, at 4, -24 and -52; being within 13 of two would need a gap
        // of 26 or less. With the player at -10, for instance, it is 14 from both the start door
        // and the plain door and within reach of neither.
        var startDoor = Door("startDoor", 4);
        startDoor.isStart = true;
        doorSet.door1 = Door("door", -24);
        doorSet.door2 = Door("cardDoor", -52);
        doorSet.door2.card = true;
        // Only this door is a card door, needing level 3.
        doorSet.door2.RequiredLevel = 3;

        // The guards, tagged mtf; both hold the same fields but for their start points.
        T Guard<T>(string name, float x, Transform start) where T : Component, new()
        {
            var o = Touchable(name, x, "mtf");
            o.AddComponent<Animator>();
            o.AddComponent<AudioSource>();
            var g = o.AddComponent<T>();
            dynamic h = g;
            h.MtfSquadState = squad;
            h.ply = ply; h.plyl = plyl.transform; h.plyr = plyr.transform;
            h.mind = Label(name + "Text");
            h.lang = lang;
            h.tp = tp;
            // pos and MtfOrigin both start as the guard's start point.
            h.pos = start; h.MtfOrigin = start;
            h.stats = st;
            h.eff = eff;
            h.d25 = d25; h.d26 = d26; h.d1s = d1s; h.d2s = d2s;
            h.impact = Clip("impact"); h.impact2 = Clip("impact2"); h.impact3 = Clip("impact3");
            // Both guards hold the start door, the one marked isStart.
            h.door = startDoor;
            return g;
        }
        // Each guard is made at its own start point, 2 and -2. The right one also knows the left
        // start; the left one knows the right start and the right guard itself.
        var gr = Guard<MtfRightGuard>("guardR", 2, guardStartR);
        gr.posl = guardStartL;
        var gl = Guard<MtfLeftGuard>("guardL", -2, guardStartL);
        gl.posr = guardStartR;
        gl.MtfRightState = gr;

        // SCP-106 and the trail prefab it leaves; a prefab is not part of the scene.
        var scp106 = Obj("SCP106", 0, -100);
        scp106.AddComponent<Animator>();
        scp106.AddComponent<AudioSource>();
        var anim = scp106.AddComponent<anim106>();
        var save106 = scp106.AddComponent<itemsSave>();
        var old = scp106.AddComponent<oldman>();
        old.left = Obj("106left", 0, 0, scp106);
        old.right = Obj("106right", 0, 0, scp106);
        // 106 targets the player object and gets the player's transform and side points.
        old.target = player;
        old.ply = ply; old.plyl = plyl.transform; old.plyr = plyr.transform;
        // The trail object is taken out of the engine's list right after creation, so no frame
        // calls its scripts and Scene.Find cannot name it; oldman keeps it in trail, and the
        // trails object in trail106.
        var trailPrefab = new GameObject("trail");
        trailPrefab.AddComponent<trail>();
        Engine.objects.Remove(trailPrefab);
        old.trail = trailPrefab;
        old.trail106 = Obj("trails").transform;
        old.stats = st;
        old.Effects = eff;
        old.anim = anim;
        old.MtfSquadState = squad;
        old.Scp079 = scp079;
        old.impact = Clip("impact");
        old.impactL = Clip("impactL");

        // The follower: its body moves, the child with the script turns and watches.
        var followerBody = Obj("followerBody", 30);
        var followerObj = Obj("follower", 30, 0, followerBody);
        followerObj.AddComponent<Animator>();
        followerObj.AddComponent<AudioSource>();
        var fol = followerObj.AddComponent<follow>();
        fol.stats = st;
        fol.State = 1;
        fol.impact = Clip("impact");
        fol.impact1 = Clip("impact1");
        // The follower's target is the player object, with plyl and plyr given as objects here and
        // as transforms below.
        fol.target = player; fol.targetl = plyl; fol.targetr = plyr;
        fol.WarningIndicator = Obj("warning");
        fol.ScreenOverlay = Obj("blackout");
        fol.Background = Obj("blackoutBackground");
        fol.MonsterTransform = followerBody.transform;
        fol.PlayerTransform = ply; fol.plyl = plyl.transform; fol.plyr = plyr.transform;

        // SCP-966, seen through the night vision goggles, 049 and 096.
        var scp966 = Obj("SCP966");
        scp966.AddComponent<Animator>();
        var ai966 = scp966.AddComponent<Scp966Ai>();
        var a966 = scp966.AddComponent<anim966>();
        a966.lib = lib;
        // The six 966 objects stand in two groups of three, at -15 to -17 and at 15 to 17, one
        // group on each side of the player.
        a966.Object1 = Obj("966a", -15); a966.Object2 = Obj("966b", -16); a966.Object3 = Obj("966c", -17);
        a966.Object4 = Obj("966d", 15); a966.Object5 = Obj("966e", 16); a966.Object6 = Obj("966f", 17);
        // 049 is tagged 049 and touchable, so a command can name it as the contact; 096 has no
        // collider.
        var save049 = Touchable("SCP049", -40, "049").AddComponent<itemsSave>();
        var save096 = Obj("SCP096", 50).AddComponent<itemsSave>();

        // The items, each back where it lies here after a reset; nvg and armor lie near the player.
        float shelf = 10;
        Transform Item(string name)
        {
            shelf += 2;
            return Obj(name, shelf, 3).transform;
        }
        var keycards = new[] { Item("keycard1"), Item("keycard2"), Item("keycard3"), Item("keycard4"), Item("keycard5"), Item("keycardOmni") };
        var nvg = Obj("nvg", 1.5f).transform;
        var armor = Obj("armor", 2.5f).transform;
        var painkillers = Item("painkillers");
        var cup = Item("cup");
        var medkit = Item("medkit");
        var water = Item("water");
        var scp500 = Item("scp500");
        var ssuit = Item("ssuit");
        var scp714 = Item("scp714");
        var scp178 = Item("scp178");
        // Adds an itemsSave to the item's own object.
        itemsSave Save(Transform t) => t.gameObject.AddComponent<itemsSave>();
        // Five items can be picked up, each with a type: painkillers 1, scp178 2, nvg 3, armor 4
        // and ssuit 5; the same five are slot 3's items below.
        foreach (var (item, typ) in new[] { (painkillers, 1), (scp178, 2), (nvg, 3), (armor, 4), (ssuit, 5) })
        {
            item.gameObject.AddComponent<AudioSource>();
            var h = item.gameObject.AddComponent<headup>();
            h.lib = lib;
            h.item = item.gameObject;
            h.itemtyp = typ;
            h.impact = Clip("impact");
        }

        // The three slot buttons; slots 1 and 2 take the same items under the same field names.
        void Slot<T>(string name) where T : Component, new()
        {
            var o = Obj(name);
            o.AddComponent<AudioSource>();
            dynamic h = o.AddComponent<T>();
            h.lib = lib;
            h.card1 = keycards[0]; h.card2 = keycards[1]; h.card3 = keycards[2];
            h.card4 = keycards[3]; h.card5 = keycards[4]; h.card6 = keycards[5];
            h.Scp714Slot = scp714; h.Scp1123Slot = cup; h.medic = medkit; h.water = water; h.Scp500Slot = scp500;
            h.lang = lang;
            h.impact = Clip("impact"); h.drink = Clip("drink"); h.MedSound = Clip("MedSound");
            h.stats = st;
            h.mind = mind;
        }
        Slot<ItemSlot1Handler>("slot1");
        Slot<DROP2>("slot2");
        var slot3 = Obj("slot3");
        slot3.AddComponent<AudioSource>();
        // Slot 3 takes the five pickup items, with painkillers as card1, scp178 as card2 and nvg
        // as card3, and holds the NightVision component.
        var s3 = slot3.AddComponent<drop3>();
        s3.lib = lib;
        s3.card1 = painkillers; s3.card2 = scp178; s3.card3 = nvg; s3.armor = armor; s3.ssuit = ssuit;
        s3.impact = Clip("impact"); s3.nvon = Clip("nvon");
        s3.NightVision = nightVision;

        // The 21 objects that a reset puts back, in the order both resetters list them.
        var saves = new[] { playerSave }.Concat(keycards.Select(Save))
            .Concat(new[] { nvg, painkillers, cup, medkit, water, scp500, armor, ssuit, scp714, scp178 }.Select(Save))
            .Concat(new[] { save096, save173, save106, save049 }).ToArray();

        // The three lights and the eye are shared by the death screen, the end screen and the
        // menu; this vignette goes to the death screen only.
        var light = Obj("light");
        var light1 = Obj("light1");
        var light2 = Obj("light2");
        var eye = Obj("eye");
        var vignette = Obj("vignette");

        // The death screen.
        var death = Obj("death").AddComponent<SceneResetter>();
        // stats.Update sets this screen's isAct once hp falls to 0 or below.
        st.Death = death;
        death.lib = lib;
        // Each index of saves goes to the field for the same thing, as listed above; NightVision
        // gets 7 and Scp049Items 20.
        death.PlayerItems = saves[0];
        death.KeycardLevel1 = saves[1]; death.KeycardLevel2 = saves[2]; death.KeycardLevel3 = saves[3];
        death.KeycardLevel4 = saves[4]; death.KeycardLevel5 = saves[5]; death.KeycardOmni = saves[6];
        death.NightVision = saves[7]; death.Painkillers = saves[8]; death.Cup = saves[9]; death.medic = saves[10];
        death.water = saves[11]; death.Scp500Items = saves[12]; death.armor = saves[13]; death.ssuit = saves[14];
        death.Scp714Items = saves[15]; death.Scp178Items = saves[16]; death.Scp096Items = saves[17];
        death.Scp173Items = saves[18]; death.Scp106Items = saves[19]; death.Scp049Items = saves[20];
        death.stats = st;
        death.posl = guardStartL; death.posr = guardStartR;
        death.MtfLeft = gl.transform; death.MtfRight = gr.transform;
        death.TeleportRef = tp;
        death.FollowerRef = fol;
        death.OldManRef = old;
        death.Scp966Ref = ai966;
        death.light = light; death.light1 = light1; death.light2 = light2; death.EyeObject = eye;
        death.vinetka = vignette;
        death.PanelOne = Obj("deathPanel1");
        death.PanelTwo = Obj("deathPanel2");
        death.Scp079Ref = scp079;
        death.RdcRef = rdc;
        death.MtfSquadRef = squad;
        death.MtfTeleporterRef = teleport;
        death.ConsoleObject = console;

        // The ending: the gate guard, the end door, the end screen and its three curtains.
        var gateGuard = Obj("gateGuard", 61);
        gateGuard.AddComponent<Animator>();
        var endObj = Obj("ending");
        endObj.AddComponent<AudioSource>();
        var end = endObj.AddComponent<ending>();
        end.playerTransform = ply;
        end.endoor = Obj("endoor", 60).transform;
        end.mtfanim = gateGuard.AddComponent<mtfanim>();
        end.shoot = Clip("shoot"); end.term = Clip("term"); end.foundClip = Clip("found");
        var es = Obj("endScreen").AddComponent<EndScreen>();
        end.end = es;
        es.lib = lib;
        // The end screen takes the same 21 saves at the same indexes; pinkGasSave gets index 8,
        // the painkillers.
        es.playerSave = saves[0];
        es.keycard1Save = saves[1]; es.keycard2Save = saves[2]; es.keycard3Save = saves[3];
        es.keycard4Save = saves[4]; es.keycard5Save = saves[5]; es.omniKeycardSave = saves[6];
        es.nightVisionSave = saves[7]; es.pinkGasSave = saves[8]; es.cupSave = saves[9]; es.medic = saves[10];
        es.water = saves[11]; es.scp500Save = saves[12]; es.armor = saves[13]; es.ssuit = saves[14];
        es.scp714Save = saves[15]; es.scp178Save = saves[16]; es.scp096Save = saves[17];
        es.scp173Save = saves[18]; es.scp106Save = saves[19]; es.scp049Save = saves[20];
        es.titleText = Label("title");
        es.objectiveText = Label("objective");
        es.situationText = Label("situation");
        es.resultText = Label("result");
        es.stats = st;
        es.mtfSquad = squad;
        es.teleporter = tp;
        es.follower = fol;
        es.oldMan = old;
        es.scp966Ai = ai966;
        es.light = light; es.light1 = light1; es.light2 = light2; es.eyeObject = eye;
        es.vinetka = Obj("endVignette");
        es.panel1 = Obj("endPanel1"); es.panel2 = Obj("endPanel2"); es.panel3 = Obj("endPanel3");
        es.panel4 = Obj("endPanel4"); es.panel5 = Obj("endPanel5");
        es.posl = guardStartL; es.posr = guardStartR;
        es.mtfLeft = gl.transform; es.mtfRight = gr.transform;
        es.scp079Ai = scp079;
        es.rdcController = rdc;
        // Each curtain is its own object with an Animator and an EndCurtain.
        EndCurtain Curtain(string name)
        {
            var o = Obj(name);
            o.AddComponent<Animator>();
            return o.AddComponent<EndCurtain>();
        }
        es.screen1 = Curtain("curtain1");
        es.screen2 = Curtain("curtain2");
        es.screen3 = Curtain("curtain3");
        es.lang = lang;
        es.pathStory11 = Obj("pathStory11"); es.pathStory12 = Obj("pathStory12"); es.pathStory13 = Obj("pathStory13");
        es.pathStory21 = Obj("pathStory21"); es.pathStory22 = Obj("pathStory22"); es.pathStory23 = Obj("pathStory23");

        // The menu and the first-run guide; the menu is open at start.
        var menu = Obj("menu").AddComponent<MainMenu>();
        menu.isAct = true;
        menu.PanelOne = Obj("poster1"); menu.PanelTwo = Obj("poster2"); menu.PanelThree = Obj("poster3");
        menu.TeleportHandler = teleport;
        menu.lib = lib;
        menu.Death = death;
        menu.Tracker = tp;
        menu.FollowerAi = fol;
        menu.OldMan = old;
        menu.Scp966 = ai966;
        menu.end = end;
        menu.settings = Obj("settings");
        menu.settB = Obj("settingsButton");
        menu.door = startDoor;
        menu.light = light; menu.light1 = light1; menu.light2 = light2; menu.Eye = eye;
        menu.CameraRig = rig;
        menu.PartOne = Obj("part1"); menu.PartTwo = Obj("part2"); menu.PartThree = Obj("part3"); menu.PartFour = Obj("part4");
        menu.SquadController = squad;
        menu.RightSpawner = gr;
        menu.LeftSpawner = gl;
        menu.PlayerTransform = ply;
        menu.CameraTransform = cam.transform;
        menu.NightVisionItem = nightVision;
        menu.lng = lang;
        // The teleporter, death screen and end screen are built before the menu, so they get it
        // only now.
        tp.menu = menu;
        death.menu = menu;
        es.menu = menu;
        // The guide's three pages and its click object are hidden below.
        var guide = Obj("guide").AddComponent<GuideOverlay>();
        guide.menu = menu;
        guide.hide = Obj("guideHide");
        guide.guide1 = Obj("guide1");
        guide.guide2 = Obj("guide2");
        guide.guide3 = Obj("guide3");
        guide.click = Obj("guideClick");

        // Script order: the end screen's Update runs after the menu's, so what it switches off
        // stays off while it is up.
        Engine.objects.Remove(es.gameObject);
        Engine.objects.Add(es.gameObject);

        // What the scene holds hidden at start; the scene as built is not news to the player.
        foreach (var hidden in new[] { guide.guide1, guide.guide2, guide.guide3, guide.click, menu.settings, bl.BlinkEffect, eff.PainOverlay, eff.RasOverlay, eff.OtrOverlay })
            hidden.SetActive(false);
        // Report with output null prints nothing, but the texts and animators record their state
        // as shown; Say still adds to the log, so the log is cleared after output is restored.
        var said = Engine.output;
        Engine.output = null;
        Engine.Report();
        Engine.output = said;
        Engine.log.Clear();
    }
}
