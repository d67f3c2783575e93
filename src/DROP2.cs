/*
 * Handles the button for the inventory slot kept in lib.item2 and lib.s2. A short press drops the
 * held item at the scene object named droppos, and a long press consumes ids 8 to 11. Down and Up
 * only set flags and reset the hold counter. FixedUpdate reads those flags each physics step,
 * moves the item's Transform, clears the slot and, for consumables, plays a sound, raises stats.hp
 * and writes a thought line through mind.
 */
using UnityEngine;
using UnityEngine.EventSystems;

    public class DROP2 : MonoBehaviour
    {
        /// <summary>
        /// Read and cleared here only through item2, the held item id that is set to 0 when the
        /// item leaves, and s2, which is zeroed at the same time.
        /// </summary>
        public Inventory lib;
        /// <summary>
        /// Scene objects per item id: card1 to card6 are ids 1 to 6, Scp714Slot 7, Scp1123Slot 8,
        /// medic 9, water 10, Scp500Slot 11. Use and drop only move these Transforms; nothing is
        /// created or destroyed.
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
       
        public AudioClip impact;
        public AudioClip drink;
        public AudioClip MedSound;
        /// <summary>
        /// Fetched with GetComponent before every sound, so this GameObject needs an AudioSource.
        /// </summary>
        private AudioSource audio;
        public LanguageSettings lang;
        public stats stats;

        /// <summary>
        /// iskl means held, isuse requests a use, isdrop requests a drop; FixedUpdate acts on and
        /// clears them.
        /// </summary>
        public bool isdrop;
        public bool isuse;
        public bool iskl;

        public ThoughtDisplay mind;
        /// <summary>
        /// Hold counter; it climbs by 2 per held step, so the eleventh step brings it to 21 and
        /// fires the use.
        /// </summary>
        public int touse;

        public void Down()
        {
            iskl = true;
            Debug.Log("2");
        }
        public void Up()
        {
            iskl = false;
            Debug.Log("2");
            // A release at 20 or less is a short press and drops the item. A fired long press has
            // already left touse at 21, so this release only resets it.
            if (touse <= 20) isdrop = true;
            touse = 0;
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        void FixedUpdate()
        {
            // Trace: ten held steps leave touse at 20, and the eleventh makes it 21, sets isuse
            // and clears iskl. That stops counting, so the later Up sees 21 and does not drop.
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
                // isuse is left set by these branches; on the next step item2 is 0, so the final
                // else clears it.
                if (lib.item2 == 8)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(drink, 0.7f);
                    Scp1123Slot.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;

                    mind.isAct = true;
                    // Only lng values 0 to 5 write a line; any other value leaves the earlier
                    // mindText.
                    if (lang.lng == 0) mind.mindText.text = "Good coffee";
                    if (lang.lng == 1) mind.mindText.text = "Хороший кофе";
                    if (lang.lng == 2) mind.mindText.text = "Dobra kawa";
                    if (lang.lng == 3) mind.mindText.text = "Buen café";
                    if (lang.lng == 4) mind.mindText.text = "Bom café";
                    if (lang.lng == 5) mind.mindText.text = "İyi kahve";
                }
                else if (lib.item2 == 9)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(MedSound, 0.7f);
                    medic.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                    // No clamp on hp here; medic adds 100, water 5, Scp500Slot 110.
                    stats.hp += 100f;

                    mind.isAct = true;
                    if (lang.lng == 0) mind.mindText.text = "That's better!";
                    if (lang.lng == 1) mind.mindText.text = "Так лучше!";
                    if (lang.lng == 2) mind.mindText.text = "To lepiej!";
                    if (lang.lng == 3) mind.mindText.text = "¡Eso es mejor!";
                    if (lang.lng == 4) mind.mindText.text = "Que melhor!";
                    if (lang.lng == 5) mind.mindText.text = "Bu daha iyi!";
                }
                else if (lib.item2 == 10)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(drink, 0.7f);
                    water.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                    stats.hp += 5f;

                    mind.isAct = true;
                    if (lang.lng == 0) mind.mindText.text = "Cool water";
                    if (lang.lng == 1) mind.mindText.text = "Прохладная вода";
                    if (lang.lng == 2) mind.mindText.text = "Zimna woda";
                    if (lang.lng == 3) mind.mindText.text = "Agua fría";
                    if (lang.lng == 4) mind.mindText.text = "Água fria";
                    if (lang.lng == 5) mind.mindText.text = "Serin su";
                }
                else if (lib.item2 == 11)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7f);
                    Scp500Slot.transform.position = GameObject.Find("nullPos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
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
                // The sound plays before any id check, so it also plays when the slot is empty.
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                // These ifs are not chained, but each sets item2 to 0, so at most one runs. The
                // scene needs an active object named droppos.
                if (lib.item2 == 1)
                {
                    card1.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 2)
                {
                    card2.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 3)
                {
                    card3.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 4)
                {
                    card4.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 5)
                {
                    card5.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 6)
                {
                    card6.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 7)
                {
                    Scp714Slot.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 8)
                {
                    Scp1123Slot.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 9)
                {
                    medic.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 10)
                {
                    water.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                if (lib.item2 == 11)
                {
                    Scp500Slot.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item2 = 0;
                    lib.s2 = 0;
                }
                // Cleared after one pass, so each release drops at most one item.
                isdrop = false;
            }

            // This second increment makes touse rise by 2 per held step, so the limit of 20 is
            // reached in ten steps.
            if (iskl)
            {
                touse++;
            }
        }
    }
