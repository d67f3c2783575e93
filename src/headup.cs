/*
 * pickup puts a scene item into the slot read by drop3, storing itemtyp as lib.item3 and setting
 * lib.s3 to 1, but only while lib.slot3 is false. The picked-up object is moved to the nullPos
 * object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

    public class headup : MonoBehaviour
    {
        public Inventory lib;
        public GameObject item;
        public int itemtyp;
        public AudioClip impact;
        private AudioSource audio;
        public void pickup()
        {
            if (!lib.slot3)
            {
                // Type 1 is picked up silently; any type above 1 plays the sound, even above 5.
                if (itemtyp > 1)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7f);
                }
                // Only types 1 to 5 are stored, so other values leave the slot and the item
                // unchanged.
                if (itemtyp == 1)
                {
                    lib.item3 = 1;
                    lib.s3 = 1;
                    item.transform.position = GameObject.Find("nullPos").transform.position;
                }
                if (itemtyp == 2)
                {
                    lib.item3 = 2;
                    lib.s3 = 1;
                    item.transform.position = GameObject.Find("nullPos").transform.position;
                }
                if (itemtyp == 3)
                {
                    lib.item3 = 3;
                    lib.s3 = 1;
                    item.transform.position = GameObject.Find("nullPos").transform.position;
                }
                if (itemtyp == 4)
                {
                    lib.item3 = 4;
                    lib.s3 = 1;
                    item.transform.position = GameObject.Find("nullPos").transform.position;
                }
                if (itemtyp == 5)
                {
                    lib.item3 = 5;
                    lib.s3 = 1;
                    item.transform.position = GameObject.Find("nullPos").transform.position;
                }
            }
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
