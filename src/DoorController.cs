/*
 * Opens and closes a door by setting the Animator bool "isopen" and mirroring that state in togg.
 * It opens on its own when a trigger tagged "mtf" or "049" enters, or when SCP173 comes within 1.4
 * units of the left point. It also toggles on a player click in the active place within 4 units.
 * Card doors need an item value from RequiredLevel to 6 in slot 1 or 2. Start doors refuse while
 * MtfSquadRef.isAct is set, and a refusal plays DenySound, usually with a localized thought. Each
 * Update sets TeleportRef.isDoors from DistanceTracker values.
 */
using UnityEngine;

public class DoorController : MonoBehaviour
{
    public Inventory lib;
    public ThoughtDisplay mind;
    public bool card;
    public int RequiredLevel;
    public Scp173Teleporter TeleportRef;
    public bool togg;
    public AudioClip impact;
    public AudioClip open;
    public AudioClip close;
    public AudioClip open173;
    public bool isDoors;
    public bool isStart;
    public MtfSquad MtfSquadRef;
    public AudioClip Scp079Sound;
    public AudioClip DenySound;
    /// <summary>
    /// The AudioSource is fetched again before each use. Both fetches in a sequence return the same
    /// first AudioSource, so impact and open/close play layered on one source.
    /// </summary>
    private AudioSource audio;
    public DistanceTracker dist;
    public GameObject MainCamera;
    public LanguageSettings lang;
    public int num;
    public Yplace PlaceRef;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Trigger contacts only ever open the door. Nothing here closes it, and an already open door
    /// (togg true) ignores them.
    /// </summary>
    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "mtf" && togg == false)
        {
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(impact, 0.7f);
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(open, 0.7f);
            GetComponent<Animator>().SetBool("isopen", true);
            togg = true;
        }

        // A "049" contact has exactly the same effect as an "mtf" contact.
        if (target.tag == "049" && togg == false)
        {
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(impact, 0.7f);
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(open, 0.7f);
            GetComponent<Animator>().SetBool("isopen", true);
            togg = true;
        }
    }

    public void click()
    {

        // The Main Camera lookup runs on every click. The local lang declared next hides the lang
        // field, so the field's inspector value is never read here.
        MainCamera = GameObject.Find("Main Camera");
        LanguageSettings lang = MainCamera.GetComponent<LanguageSettings>();
        // A click outside the active place, or with dist.Distance above 4, does nothing at all: no
        // sound and no message.
        if (PlaceRef.num == num)
        {
            if (dist.Distance <= 4)
            {
                if (togg == false)
                {
                    // card selects between two independent ifs that cannot both run, because card
                    // is not changed inside. The outer togg test is if/else if, so one click
                    // changes the state at most once.
                    if (card == false)
                    {
                        if (isStart == false)
                        {

                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(open, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", true);
                            togg = true;
                        }
                        else if (isStart == true)
                        {
                            // A start door works like a plain door until MtfSquadRef.isAct becomes
                            // true; from then on it only refuses.
                            if (MtfSquadRef.isAct == false)
                            {
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(impact, 0.7f);
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(open, 0.7f);
                                GetComponent<Animator>().SetBool("isopen", true);
                                togg = true;
                            }
                            else
                            {
                                mind.isAct = true;
                                // lng values 0 to 5 choose the text. Any other value leaves
                                // mindText unchanged, but isAct is still set and the deny sound
                                // still plays.
                                if (lang.lng == 0) mind.mindText.text = "Does not work";
                                else if (lang.lng == 1) mind.mindText.text = "Не работает";
                                else if (lang.lng == 2) mind.mindText.text = "Nie działa";
                                else if (lang.lng == 3) mind.mindText.text = "No funciona";
                                else if (lang.lng == 4) mind.mindText.text = "Não funciona";
                                else if (lang.lng == 5) mind.mindText.text = "Çalışmıyor";
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(DenySound, 0.7f);
                            }
                        }
                    }
                    if (card == true)
                    {
                        // && binds tighter than ||, so each slot is tested on its own range.
                        // Example with RequiredLevel 3: item1 = 4 passes, item1 = 7 fails the
                        // upper bound of 6, and item2 can still pass. item3 is never considered.
                        // If RequiredLevel is 0 or less, an item value of 0 (the value
                        // SceneResetter writes) also passes.
                        if (lib.item1 >= RequiredLevel && lib.item1 <= 6 || lib.item2 >= RequiredLevel && lib.item2 <= 6)
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(open, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", true);
                            togg = true;
                        }
                        else
                        {
                            mind.isAct = true;
                            if (lang.lng == 0) mind.mindText.text = "My card does not fit!";
                            else if (lang.lng == 1) mind.mindText.text = "Моя карта не подходит!";
                            else if (lang.lng == 2) mind.mindText.text = "Moja karta nie pasuje!";
                            else if (lang.lng == 3) mind.mindText.text = "¡Mi tarjeta no encaja!";
                            else if (lang.lng == 4) mind.mindText.text = "Meu cartão não serve!";
                            else if (lang.lng == 5) mind.mindText.text = "Kartım uymuyor!";
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(DenySound, 0.7f);
                        }
                    }
                }

                else if (togg == true)
                {
                    // Closing mirrors opening exactly: the same card and start checks apply, but
                    // the close clip plays and "isopen" is cleared.
                    if (card == false)
                    {
                        if (isStart == false)
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(close, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", false);
                            togg = false;
                        }
                        else if (isStart == true)
                        {
                            if (MtfSquadRef.isAct == false)
                            {
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(impact, 0.7f);
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(close, 0.7f);
                                GetComponent<Animator>().SetBool("isopen", false);
                                togg = false;
                            }
                            else
                            {
                                mind.isAct = true;
                                if (lang.lng == 0) mind.mindText.text = "Does not work";
                                else if (lang.lng == 1) mind.mindText.text = "Не работает";
                                else if (lang.lng == 2) mind.mindText.text = "Nie działa";
                                else if (lang.lng == 3) mind.mindText.text = "No funciona";
                                else if (lang.lng == 4) mind.mindText.text = "Não funciona";
                                else if (lang.lng == 5) mind.mindText.text = "Çalışmıyor";
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(DenySound, 0.7f);
                            }
                        }
                    }
                    if (card == true)
                    {
                        if (lib.item1 >= RequiredLevel && lib.item1 <= 6 || lib.item2 >= RequiredLevel && lib.item2 <= 6)
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(close, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", false);
                            togg = false;
                        }
                        else
                        {
                            // Unlike a refused opening, a refused closing of a card door shows no
                            // thought text and only plays DenySound.
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(DenySound, 0.7f);
                        }
                    }
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // isDoors becomes true only for a closed door when SCP173 is nearer one point and the
        // player is nearer the other. Example: LeftScp173 5, RightScp173 2, RightDoor 6, LeftDoor
        // 1 gives true while togg is false. When either pair of distances is equal, isDoors is
        // left unchanged.
        if (PlaceRef.num == num)
        {
            if (dist.DistanceLeftScp173 > dist.DistanceRightScp173)
            {
                if (dist.DistanceRightDoor > dist.DistanceLeftDoor)
                {
                    if (togg == false)
                    {
                        TeleportRef.isDoors = true;
                    }
                    else
                    {
                        TeleportRef.isDoors = false;
                    }

                }
                else
                {
                    TeleportRef.isDoors = false;
                }
            }
            else if (dist.DistanceRightScp173 > dist.DistanceLeftScp173)
            {
                if (dist.DistanceLeftDoor > dist.DistanceRightDoor)
                {
                    if (togg == false)
                    {
                        TeleportRef.isDoors = true;
                    }
                    else
                    {
                        TeleportRef.isDoors = false;
                    }
                }
                else
                {
                    TeleportRef.isDoors = false;
                }
            }
        }
        // This check runs outside the place test. The > 0 bound skips the zeroed values of an
        // out-of-range tracker, and only the left point is measured. It opens the door and plays
        // open173 together with Scp079Sound.
        if (dist.DistanceLeftScp173 <= 1.4 && dist.DistanceLeftScp173 > 0 && togg == false)
        {
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(open173, 0.7f);
            audio.PlayOneShot(Scp079Sound, 0.7f);
            GetComponent<Animator>().SetBool("isopen", true);
            togg = true;
        }
    }
}
