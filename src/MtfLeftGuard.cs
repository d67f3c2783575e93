/*
 * Runs one guard of the squad on each frame while MtfSquadState.isAct is set. It walks toward d2s
 * when plyr is close, shows a translated "Move!" line with a sound at middle range, and takes hp
 * from stats when plyr is far. Its warning and damage branches read MtfRightGuard.num, so both
 * guards go quiet together once that guard's num passes 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MtfLeftGuard : MonoBehaviour
{
    public MtfSquad MtfSquadState;
    public float dis;
    public float disl;
    public float disr;
    public MtfRightGuard MtfRightState;
    public Scp173Teleporter tp;
    public LanguageSettings lang;
    public bool isSound;
    public Transform ply;
    public Transform plyl;
    public Transform plyr;
    public Transform pos;
    public Transform posr;
    public Transform MtfOrigin;
    public bool isTxt;
    public Text mind;
    public int time;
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
        // isTxt keeps mind's text for 80 Update calls, counted by time, and then clears it; while
        // isTxt is false the text is wiped every frame, so a message lasts only while the flag is
        // up.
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
          dis = Vector3.Distance(d2s.position, this.transform.position);
          disl = Vector3.Distance(plyl.position, this.transform.position);
          disr = Vector3.Distance(plyr.position, this.transform.position);
          if (MtfRightState.num > 1)
          {
            GetComponent<Animator>().SetBool("isCl", true);
          }
          // At 3.2 units or less from plyr the guard moves, and isSound is armed again so the next
          // warning plays its clip.
          if (disr <= 3.2)
          {

            isSound = true;

            // The guard moves at 1 unit per second, scaled by Time.deltaTime, until it is within 1
            // unit of d2s.
            if (dis > 1)
            {
              GetComponent<Animator>().SetBool("isCl", false);
              speed = 1;
              Vector3 direction = (d2s.position - this.transform.position).normalized;
              this.transform.Translate(direction * speed * Time.deltaTime);
            }
          }else if (disr > 3.2 && disr < 4.5)
          {
            // In the band from 3.2 to 4.5 units, isTxt and the text are set again on every frame,
            // but impact2 plays only once per stay because isSound is cleared after it.
            if (MtfRightState.num > 1)
            {

            }else
            {
              GetComponent<Animator>().SetBool("isCl", true);
              isTxt = true;
              // lng picks one of six translations, 0 through 5; any other value leaves mind's text
              // as it was.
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
                isSound = false;
                audio.PlayOneShot(impact2, 0.7f);
              }
            }
          }else
          {
            // At 4.5 units or more this runs on every frame the distance holds: it takes 110 hp,
            // plays the pain effect and sets tp.dtyp to 0, which sends Scp173Teleporter's squad
            // sequence back to its first stage.
            if (MtfRightState.num > 1)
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
