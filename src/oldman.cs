/*
 * Controls one roaming figure while isAct is set. Either MtfSquadState.isAct or Scp079.isUse
 * resets its timer and keeps it inactive. While inactive, it counts 3900 frames and then appears
 * at 106posL or 106posR. While active, it faces the nearer of plyl and plyr, waits 180 frames,
 * then moves toward target and sets hp to 0 within 1 unit of ply. It leaves after another 1000
 * frames, or is moved to a new side if ply gets 20 or more units away.
 */
using UnityEngine;

public class oldman : MonoBehaviour
{
    public GameObject left, right, target;
    public float dis;
    public float disl;
    public float disr;
    public Transform ply;
    public Transform plyl;
    public Transform plyr;
    public GameObject trail;
    public Transform trail106;
    public int trailed;
    public bool isTrail;
    private float speed;
    public int ActivateTimer;
    public bool isActive;
    public stats stats;
    public EffScreen Effects;
    public anim106 anim;
    public MtfSquad MtfSquadState;
    public bool isAct;
    public int rnd;
    public Scp079Controller Scp079;
    public AudioClip impact;
    public AudioClip impactL;
    private AudioSource audio;
    void Start()
    {
        anim.true106();
    }
    void Update()
    {
      if (isAct)
      {
        if (MtfSquadState.isAct)
        {
          ActivateTimer = 0;
          isActive = false;
        }
        else
        {
          if (Scp079.isUse)
          {
            ActivateTimer = 0;
            isActive = false;
          }
          else
          {
            // isTrail marks a change of state for one frame: after an appearance it is simply
            // cleared, and after leaving it also sends the object to stypos.
            if (isActive)
            {
              if (isTrail)
              {
                isTrail = false;
              }
              dis = Vector3.Distance(ply.position, this.transform.position);
              disl = Vector3.Distance(plyl.position, this.transform.position);
              disr = Vector3.Distance(plyr.position, this.transform.position);
            }
            if (!isActive)
            {
              if (isTrail)
              {
                this.transform.position = GameObject.Find("stypos").transform.position;
                isTrail = false;
              }
              // The count passes 3900 and fires on the frame after it reaches 3901; rnd is drawn
              // when the count reaches 3890, so the side is chosen shortly before the figure
              // appears.
              if (ActivateTimer <= 3900)
              {
                ActivateTimer++;
              }
              else if (ActivateTimer >= 3900)
              {
                ActivateTimer = 0;
                isActive = true;
                if (rnd == 1)
                {
                  this.transform.position = GameObject.Find("106posL").transform.position;
                }
                else
                {
                  this.transform.position = GameObject.Find("106posR").transform.position;
                }
                isTrail = true;
                Effects.isRas();
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                audio.PlayOneShot(impactL, 0.7f);
                anim.false106();
              }
              if (ActivateTimer == 3890)
              {
                rnd = Random.Range(1, 3);
              }
            }
            // This runs even while inactive, using the last measured distances; it shows right
            // when plyl is nearer and left otherwise.
            if (disl < disr)
            {
              speed = 1.8f;
              left.SetActive(false);
              right.SetActive(true);
            }else
            {
              speed = 1.8f;
              left.SetActive(true);
              right.SetActive(false);
            }
            if (isActive)
            {
              // At 20 or more units from ply, trailed restarts at 0 and the figure reappears on a
              // random side with sounds, so the 180-frame wait starts over.
              if (dis >= 20)
              {
                trailed = 0;
                rnd = Random.Range(1, 3);
                if (rnd == 1)
                {
                  this.transform.position = GameObject.Find("106posL").transform.position;
                }
                else
                {
                  this.transform.position = GameObject.Find("106posR").transform.position;
                }
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                audio.PlayOneShot(impactL, 0.7f);
                anim.false106();
              }
              // trailed equals 1 only once per cycle, so one trail is spawned under trail106 at
              // the start of each appearance.
              if (trailed == 1)
              {
                Instantiate(trail, this.transform.position, this.transform.rotation, trail106);
              }
              // trailed stops at 181, which opens the chase; each frame after that also advances
              // ActivateTimer, which was reset to 0 at the appearance.
              if (trailed <= 180)
              {
                trailed++;
              }
              else if (trailed > 180)
              {
                // Within 1 unit of ply, hp is set to 0 outright and the appearance ends; the rest
                // of this frame's chase steps still run.
                if (dis <= 1)
                {
                  this.stats.hp = 0;
                  Effects.isPain();
                  trailed = 0;
                  isActive = false;
                }
                // This second count gives about 1000 chase frames, and the closing animation
                // starts at 990.
                if (ActivateTimer <= 1000)
                {
                  ActivateTimer++;
                }
                if (ActivateTimer == 990)
                {
                  anim.true106();
                }
                // Leaving sets isTrail, so the next inactive frame moves the figure to stypos, and
                // a second trail is left at the exit point.
                if (ActivateTimer >= 1000)
                {
                  ActivateTimer = 0;
                  isActive = false;
                  isTrail = true;
                  Instantiate(trail, this.transform.position, this.transform.rotation, trail106);
                  trailed = 0;
                  audio = GetComponent<AudioSource>();
                  audio.PlayOneShot(impact, 0.7f);
                  anim.true106();
                }
                // The figure moves toward target at 1.8 units per second, scaled by
                // Time.deltaTime.
                Vector3 direction = (target.transform.position - this.transform.position).normalized;
                this.transform.Translate(direction * speed * Time.deltaTime);
              }
            }
          }
        }
      }
    }
}
