/*
 * Drives the inventory slot stored in lib.item1 and lib.s1. Down and Up record presses, and
 * FixedUpdate turns a short press into a drop at the droppos object and a held press into using
 * one of the consumables 8 to 11. Using or dropping an item moves its scene Transform, sets item1
 * and s1 to 0 and plays a clip. A use also adds to stats.hp and sets a translated thought line on
 * mind.
 */
using UnityEngine;
using UnityEngine.EventSystems;

    public class ItemSlot1Handler : MonoBehaviour
    {
        /// <summary>
        /// Only item1, the held id and 0 once the slot is emptied, and s1, zeroed alongside it, are
        /// touched here.
        /// </summary>
        public Inventory lib;
        /// <summary>
        /// Item ids map to these Transforms: 1 to 6 are card1 to card6, 7 Scp714Slot, 8
        /// Scp1123Slot, 9 medic, 10 water, 11 Scp500Slot.
        /// </summary>
        public Transform card1;
        public Transform card2;
        public Transform card3;
        public Transform card4;
        public Transform card5;
        public Transform card6;
        public Transform Scp714Slot;
        public Transform Scp1123Slot;
        public Transform medic;
        public Transform water;
        public Transform Scp500Slot;

        public LanguageSettings lang;
        public AudioClip impact;
        public AudioClip drink;
        public AudioClip MedSound;
        /// <summary>
        /// Looked up again before each clip, so an AudioSource must sit on this same GameObject.
        /// </summary>
        private AudioSource audio;
        public stats stats;

        /// <summary>
        /// Input flags: Down and Up write them, FixedUpdate consumes them.
        /// </summary>
        public bool isdrop;
        public bool isuse;
        public bool iskl;

        public ThoughtDisplay mind;
        public int time;
        /// <summary>
        /// Counts held physics steps at two per step, and Up sets it back to 0.
        /// </summary>
        public int touse;

        public void Down()
        {
            iskl = true;
            Debug.Log("1");
        }
        public void Up()
        {
            iskl = false;
            Debug.Log("2");
            // A release with touse at 20 or less counts as a short press and drops the item. After
            // a long press fires, touse is already 21, so this release only resets it.
            if (touse <= 20) isdrop = true;
            touse = 0;
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        void FixedUpdate()
        {
            // While held, this increment and the one at the end of the method add 2 per step: 2, 4
            // and on to 20 after ten steps. The eleventh step reaches 21, requests the use and
            // stops counting.
            if (iskl)
            {
                touse++;
                if (touse >= 20)
                {
                    isuse = true;
                    iskl = false; 
                }
            }
            //-----------------------------USE------------------------------
            //-----------------------------USE------------------------------
            if (isuse)
            {
                // Each consumable branch hides its object at nullPos, which must exist in the
                // scene, and empties the slot. isuse stays true until the next step, where item1
                // is 0 and the else clears it.
                if (lib.item1 == 8)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(drink, 0.7f);
                    Scp1123Slot.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;

                    mind.isAct = true;
                    // The line is chosen by lang.lng from 0 to 5; other values write nothing new.
                    if (lang.lng == 0) mind.mindText.text = "Good coffee";
                    if (lang.lng == 1) mind.mindText.text = "Хороший кофе";
                    if (lang.lng == 2) mind.mindText.text = "Dobra kawa";
                    if (lang.lng == 3) mind.mindText.text = "Buen café";
                    if (lang.lng == 4) mind.mindText.text = "Bom café";
                    if (lang.lng == 5) mind.mindText.text = "İyi kahve";
                }
                else if (lib.item1 == 9)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(MedSound, 0.7f);
                    medic.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                    // hp rises by 100 here, 5 for water and 110 for Scp500Slot, without a limit in
                    // this code.
                    stats.hp += 100f;

                    mind.isAct = true;
                    if (lang.lng == 0) mind.mindText.text = "That's better!";
                    if (lang.lng == 1) mind.mindText.text = "Так лучше!";
                    if (lang.lng == 2) mind.mindText.text = "To lepiej!";
                    if (lang.lng == 3) mind.mindText.text = "¡Eso es mejor!";
                    if (lang.lng == 4) mind.mindText.text = "Que melhor!";
                    if (lang.lng == 5) mind.mindText.text = "Bu daha iyi!";
                }
                else if (lib.item1 == 10)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(drink, 0.7f);
                    water.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                    stats.hp += 5f;

                    mind.isAct = true;
                    if (lang.lng == 0) mind.mindText.text = "Cool water";
                    if (lang.lng == 1) mind.mindText.text = "Прохладная вода";
                    if (lang.lng == 2) mind.mindText.text = "Zimna woda";
                    if (lang.lng == 3) mind.mindText.text = "Agua fría";
                    if (lang.lng == 4) mind.mindText.text = "Água fria";
                    if (lang.lng == 5) mind.mindText.text = "Serin su";
                }
                else if (lib.item1 == 11)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7f);
                    Scp500Slot.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                    stats.hp += 110f;

                    mind.isAct = true;
                    if (lang.lng == 0) mind.mindText.text = "I feel great!";
                    if (lang.lng == 1) mind.mindText.text = "Чувствую себя отлично!";
                    if (lang.lng == 2) mind.mindText.text = "Czuję się świetnie!";
                    if (lang.lng == 3) mind.mindText.text = "¡Me siento genial!";
                    if (lang.lng == 4) mind.mindText.text = "Eu me sinto ótimo!";
                    if (lang.lng == 5) mind.mindText.text = "Harika hissediyorum!";
                }
                else { isuse = false; }
            }
            //-----------------------------DROP------------------------------
            //-----------------------------DROP------------------------------
            if (isdrop)
            {
                // Played unconditionally, before the item id is checked.
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                // Only one block can match, because each resets item1 to 0 before the next test
                // runs.
                if (lib.item1 == 1)
                {
                    card1.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 2)
                {
                    card2.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 3)
                {
                    card3.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 4)
                {
                    card4.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 5)
                {
                    card5.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 6)
                {
                    card6.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 7)
                {
                    Scp714Slot.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 8)
                {
                    Scp1123Slot.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 9)
                {
                    medic.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 10)
                {
                    water.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                if (lib.item1 == 11)
                {
                    Scp500Slot.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item1 = 0;
                    lib.s1 = 0;
                }
                // One release yields one drop pass.
                isdrop = false;
            }

            // The second per-step increment: it halves the hold time the threshold of 20 would
            // otherwise need.
            if (iskl)
            {
                touse++;
            }
        }
    }
