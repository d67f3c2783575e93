/*
 * Runs the button for the inventory slot in lib.item3, with a short press dropping the held item
 * at droppos and a long press on id 3 toggling NightVision.isAct. The hold is counted in Update,
 * so the timing goes by rendered frames rather than physics steps. Dropping maps ids 1 to 5 to
 * card1, card2, card3, armor and ssuit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

    public class drop3 : MonoBehaviour
    {
        public Inventory lib;
        public Transform card1;
        public Transform card2;
        public Transform card3;
        public Transform armor;
        public Transform ssuit;        
        public AudioClip impact;
        public AudioClip nvon;
        private AudioSource audio;
        public NightVision NightVision;

        public bool isdrop;
        public bool isuse;
        public bool iskl;

        /// <summary>
        /// Held frames counted at 2 per frame; Up drops when it is 20 or less.
        /// </summary>
        public int touse;

        public void Down()
        {
            iskl = true;
            Debug.Log("3");
        }
        public void Up()
        {
            iskl = false;
            Debug.Log("2");
            if (touse <= 20) isdrop = true;
            touse = 0;
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // The eleventh held frame brings touse to 21, so the long press takes longer at lower
            // frame rates.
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
                // Id 3 is toggled, not consumed: the slot keeps it, and isuse clears at once so
                // one long press toggles once. Turning off plays impact, turning on plays nvon.
                if(lib.item3== 3)
                {
                    Debug.Log("3");
                    isuse = false;
                    if(NightVision.isAct)
                    {
                        NightVision.isAct = false;
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(impact, 0.7f);
                    }
                    else
                    {
                        NightVision.isAct = true;
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(nvon, 0.7f);
                    }
                }
                else { isuse = false; }
            }
            //-----------------------------DROP------------------------------
            //-----------------------------DROP------------------------------
            if (isdrop)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                // Id 3 is both the toggle item and card3 here, so a short press drops it.
                if (lib.item3 == 1)
                {
                    card1.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item3 = 0;
                    lib.s3 = 0;
                }
                if (lib.item3 == 2)
                {
                    card2.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item3 = 0;
                    lib.s3 = 0;
                }
                if (lib.item3 == 3)
                {
                    card3.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item3 = 0;
                    lib.s3 = 0;
                }
                if (lib.item3 == 4)
                {
                    armor.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item3 = 0;
                    lib.s3 = 0;
                }
                if (lib.item3 == 5)
                {
                    ssuit.transform.position = GameObject.Find("droppos").transform.position;
                    lib.item3 = 0;
                    lib.s3 = 0;
                }
                isdrop = false;
            }

            // Second increment per held frame, as in the other slot handlers.
            if (iskl)
            {
                touse++;
            }
        }
    }
