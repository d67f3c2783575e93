/*
 * Runs the second guard of the squad while MtfSquadState.isAct is set, using the distance to plyl.
 * num acts as a one-way stage. At 1, the guard walks to d25 when plyl is close, warns at middle
 * range and damages beyond it. On reaching d25 it closes the door, jumps to d26 and sets num to 2.
 * Above 1, the warning and damage branches are empty and isCl is forced on. MtfLeftGuard reads
 * this num as well.
 */
using UnityEngine;
using UnityEngine.UI;

public class MtfRightGuard : MonoBehaviour
{
    public MtfSquad MtfSquadState;
    public float dis;
    public float disl;
    public float disr;
    public Transform ply;
    public Transform plyl;
    public Transform plyr;
    public bool isTxt;
    public Text mind;
    public int time;
    public bool isSound;
    public LanguageSettings lang;
    public Scp173Teleporter tp;
    public Transform pos;
    public Transform posl;
    public Transform MtfOrigin;
    public stats stats;
    public EffScreen eff;
    public Transform d25, d26, d1s, d2s;
    public int speed;
    public int num;
    public AudioClip impact, impact2, impact3;
    private AudioSource audio;
    public DoorController door;
    void Start()
    {

    }
    void Update()
    {
        if (isTxt)
        {
          time++;
          if (time >= 80)
          {
            time = 0;
            mind.text = string.Empty;
            isTxt = false;
          }
        }else
        {
          mind.text = string.Empty;
        }
        if (MtfSquadState.isAct)
        {
          disl = Vector3.Distance(plyl.position, this.transform.position);
          disr = Vector3.Distance(plyr.position, this.transform.position);
          // Once num is past 1, isCl is set on every frame.
          if (num > 1)
          {
            GetComponent<Animator>().SetBool("isCl", true);
          }
          if (disl <= 3.2)
          {

            isSound = true;
            // Only stage 1 walks; with num at 0, or at 2 and above, nothing moves here.
            if (num == 1)
            {

              speed = 1;
              dis = Vector3.Distance(d25.position, this.transform.position);
              if (dis > 1)
              {
                GetComponent<Animator>().SetBool("isCl", false);
                Vector3 direction = (d25.position - this.transform.position).normalized;
                this.transform.Translate(direction * speed * Time.deltaTime);

              }else
              {
                // When the guard is within 1 unit of d25, the door's isopen and togg are cleared,
                // the guard is placed at d26 and num becomes 2, so this step runs only once.
                door.GetComponent<Animator>().SetBool("isopen", false);
                door.togg = false;
                this.transform.position = d26.position;
                dis = Vector3.Distance(d1s.position, this.transform.position);
                num = 2;
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
              }
            }
          }else if (disl > 3.2 && disl < 4.5)
          {
            // This is the same warning band as MtfLeftGuard. isSound is armed by the close branch,
            // so impact2 plays once after each return from close range.
            if (num > 1)
            {

            }else
            {
              GetComponent<Animator>().SetBool("isCl", true);
              isTxt = true;
              if (lang.lng == 0)
              {
                mind.text = "Move!";
              }else if (lang.lng == 1)
              {
                mind.text = "Двигайся!";
              }else if (lang.lng == 2)
              {
                mind.text = "Przenieś!";
              }else if (lang.lng == 3)
              {
                mind.text = "Muévete";
              }else if (lang.lng == 4)
              {
                mind.text = "Mova-se!";
              }else if (lang.lng == 5)
              {
                mind.text = "Taşı!";
              }
              if (isSound)
              {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact2, 0.7f);
                isSound = false;
              }
            }

          }else
          {
            // Beyond 4.5 units at stage 1, the 110 hp loss and the tp.dtyp reset repeat on every
            // frame.
            if (num > 1)
            {

            }else
            {
              GetComponent<Animator>().SetBool("isCl", true);
              audio = GetComponent<AudioSource>();
              audio.PlayOneShot(impact3, 0.7f);
              this.stats.hp -= 110;
              eff.isPain();
              tp.dtyp = 0;
            }
          }
        }
    }
}
