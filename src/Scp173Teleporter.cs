/*
 * Moves this object between scene markers found by name and toggles ri, le, s and j to show its
 * pose. While isAct is set, jailed chooses the mode: 1 or 2 pins it in a cell and 0 runs the
 * active logic, which is frozen while Scp079.isUse is true. When the squad is active, dtyp steps
 * from 0 to 2 on frame counters and ends by clearing the squad and setting menu.Progress.
 * Otherwise the object waits at stypos, appears after 600 frames, and on each blink jumps toward
 * ply, draining rp or hp from stats.
 */
using UnityEngine;

public class Scp173Teleporter : MonoBehaviour
{
     public stats stats;
     public blinck bl;
     public bool isat;
     public bool isAct;
     public EffScreen eff;
     public MainMenu menu;
     public GameObject d1live, DoorOneDead, d2live, DoorTwoDead;
     public int time;
     public int dtyp;
     public Transform ply, pos1, pos2, pos3, pos4;
     public float plydis, pos1dis, pos2dis, pos3dis, pos4dis;
     public int toat;
     public int TeleportType;
     public bool isDoors;
     public bool isDoorsY;
     public GameObject ri, le, s, j;
     public int jailed;
     public Scp079Controller Scp079;
     public MtfSquad MtfSquadState;
     public tptrigg tptrigg1, tptrigg2;
     public AudioClip impact, impact1, impact2, impact3, impact4;
     private AudioSource audio;
     public Yplace yD, y173;
     public int LowLevelOne, LowLevelTwo;
     void Start()
     {
       // Only a saved dtyp of 2 is restored, which lets a reload resume at the last squad stage;
       // GetInt returns 0 for a missing key, so jailed then starts at 0.
       if (PlayerPrefs.GetInt("dtyp") == 2)
       {
         dtyp = PlayerPrefs.GetInt("dtyp");
       }
       jailed = PlayerPrefs.GetInt("jld");
     }
     void Update()
     {
       // isDoorsY is true whenever y173 and yD report different num values; together with isDoors
       // it blocks every jump and hit in the blink logic below.
       if (y173.num == yD.num)
       {
         isDoorsY = false;
       }else
       {
         isDoorsY = true;
       }
       // jailed is written to PlayerPrefs on every frame, so a value set elsewhere is read back by
       // Start after a reload.
       PlayerPrefs.SetInt("jld", jailed);
       if (isAct)
       {
         if (jailed == 0)
         {
           // A wall touch reported by either tptrigg ends the appearance and returns the object to
           // stypos; both flags are cleared so one touch acts only once.
           if (tptrigg1.trigg)
           {
             Debug.Log("triggered");
             isat = false;
             this.transform.position = GameObject.Find("stypos").transform.position;
             tptrigg1.trigg = false;
             tptrigg2.trigg = false;
           }
           if (tptrigg2.trigg)
           {
             Debug.Log("triggered");
             isat = false;
             this.transform.position = GameObject.Find("stypos").transform.position;
             tptrigg1.trigg = false;
             tptrigg2.trigg = false;
           }
           if (!Scp079.isUse)
           {
             if (MtfSquadState.isAct)
             {
               // Stage 0 holds at s173pos with the intact doors shown until ply comes within 90.1
               // units. It then swaps in the broken doors, forces a blink and moves to stage 1.
               if (dtyp == 0)
               {
                 this.transform.position = GameObject.Find("s173pos").transform.position;
                 ri.SetActive(false);
                 le.SetActive(false);
                 s.SetActive(true);
                 j.SetActive(false);
                 d1live.SetActive(true);
                 d2live.SetActive(true);
                 DoorOneDead.SetActive(false);
                 DoorTwoDead.SetActive(false);
                 plydis = Vector3.Distance(ply.position, this.transform.position);
                 if (plydis <= 90.1)
                 {
                   bl.todo = 0;
                   dtyp = 1;
                   time = 0;
                   d1live.SetActive(false);
                   d2live.SetActive(false);
                   DoorOneDead.SetActive(true);
                   DoorTwoDead.SetActive(true);
                   audio = GetComponent<AudioSource>();
                   audio.PlayOneShot(impact1, 0.7f);
                   audio.PlayOneShot(impact4, 0.7f);
                 }
               }
               else if (dtyp == 1)
               {
                 this.transform.position = GameObject.Find("s173pos").transform.position;
                 ri.SetActive(false);
                 le.SetActive(true);
                 s.SetActive(false);
                 j.SetActive(false);
                 plydis = Vector3.Distance(ply.position, this.transform.position);
                 // Each stage counts its wait from 0.
                 time++;
                 // After 70 frames at stage 1, another forced blink moves the sequence to stage 2
                 // at s173pos2.
                 if (time >= 70)
                 {
                   bl.todo = 0;
                   audio = GetComponent<AudioSource>();
                   audio.PlayOneShot(impact2, 0.7f);
                   dtyp = 2;
                   time = 0;
                 }
               }
               else if (dtyp == 2)
               {
                 this.transform.position = GameObject.Find("s173pos2").transform.position;
                 ri.SetActive(true);
                 le.SetActive(false);
                 s.SetActive(false);
                 j.SetActive(false);
                 plydis = Vector3.Distance(ply.position, this.transform.position);
                 time++;
                 // After 60 frames, dtyp 2 is saved and MtfSquadState.isAct is cleared, so on the
                 // next frame control passes to the squad-free branch below.
                 if (time >= 60)
                 {
                   PlayerPrefs.SetInt("dtyp", dtyp);
                   bl.todo = 0;
                   audio = GetComponent<AudioSource>();
                   audio.PlayOneShot(impact1, 0.7f);
                   MtfSquadState.isAct = false;
                   menu.Progress = 1;
                 }
               }
             }else
             {
               // Without the squad, the broken doors stay shown on every frame.
               d1live.SetActive(false);
               d2live.SetActive(false);
               DoorOneDead.SetActive(true);
               DoorTwoDead.SetActive(true);
               if (isat)
               {
                 plydis = Vector3.Distance(ply.position, this.transform.position);
                 pos1dis = Vector3.Distance(pos1.position, this.transform.position);
                 pos2dis = Vector3.Distance(pos2.position, this.transform.position);
                 pos3dis = Vector3.Distance(pos3.position, this.transform.position);
                 pos4dis = Vector3.Distance(pos4.position, this.transform.position);
               }
               // At 25 units or more from ply, using the last measured plydis, the appearance ends
               // and the object returns to stypos.
               if (plydis >= 25)
               {
                 isat = false;
                 this.transform.position = GameObject.Find("stypos").transform.position;
               }
               if (isat)
               {
                 // Jumps happen only during a blink. All distances were measured before any move
                 // this frame, so the strict comparisons allow at most one of pos1 and pos4 and at
                 // most one of pos2 and pos3 to win. For plydis 7 the object goes to the nearer of
                 // pos1 and pos4 and costs 70 rp; for 12 it goes to the nearer of pos2 and pos3
                 // for 50 rp; at 5 it stays and takes 100 hp.
                 if (bl.isblin)
                 {
                   if ((pos1dis < pos4dis) && (plydis <= 9) && plydis >= 6 && !isDoors && !isDoorsY )
                   {
                     this.transform.position = GameObject.Find("pos1").transform.position;
                     ri.SetActive(true);
                     le.SetActive(false);
                     s.SetActive(false);
                     j.SetActive(false);
                     this.stats.rp -= 70;
                     eff.isRas();
                     audio = GetComponent<AudioSource>();
                     audio.PlayOneShot(impact3, 0.7f);
                   }
                   if ((pos4dis < pos1dis) && (plydis <= 9) && plydis >= 6 && !isDoors && !isDoorsY)
                   {
                     this.transform.position = GameObject.Find("pos4").transform.position;
                     ri.SetActive(false);
                     le.SetActive(true);
                     s.SetActive(false);
                     j.SetActive(false);
                     this.stats.rp -= 70;
                     eff.isRas();
                     audio = GetComponent<AudioSource>();
                     audio.PlayOneShot(impact3, 0.7f);
                   }
                   if ((pos2dis < pos3dis) && (plydis >= 9) && !isDoors && !isDoorsY)
                   {
                     audio = GetComponent<AudioSource>();
                     audio.PlayOneShot(impact, 0.7f);
                     this.transform.position = GameObject.Find("pos2").transform.position;
                     ri.SetActive(true);
                     le.SetActive(false);
                     s.SetActive(false);
                     j.SetActive(false);
                     this.stats.rp -= 50;
                   }
                   if ((pos3dis < pos2dis) && (plydis >= 9) && !isDoors && !isDoorsY)
                   {
                     audio = GetComponent<AudioSource>();
                     audio.PlayOneShot(impact, 0.7f);
                     this.transform.position = GameObject.Find("pos3").transform.position;
                     ri.SetActive(false);
                     le.SetActive(true);
                     s.SetActive(false);
                     j.SetActive(false);
                     this.stats.rp -= 50;
                   }
                   if ((plydis <= 6) && !isDoors && !isDoorsY)
                   {
                     audio = GetComponent<AudioSource>();
                     audio.PlayOneShot(impact1, 0.7f);
                     this.stats.hp -= 100;
                     eff.isPain();
                   }
                   // Clearing isblin here, unless a click is pending, means the jumps act on only
                   // one frame of each blink.
                   if (!bl.isbl)
                   {
                     bl.isblin = false;
                   }
                 }
               }else
               {
                 // While the object is hidden, a pending blink is cleared in the same way.
                 if (bl.isblin && !bl.isbl)
                 {
                   bl.isblin = false;
                 }
                 toat++;
                 this.transform.position = GameObject.Find("stypos").transform.position;
                 // After 600 hidden frames it appears. Random.Range(1, 3) on integers returns 1 or
                 // 2, which picks pos6 or pos5, and setting isat starts the blink logic.
                 if (toat >= 600)
                 {
                   TeleportType = Random.Range(1, 3);
                   toat = 0;
                   if (TeleportType == 1)
                   {
                     this.transform.position = GameObject.Find("pos6").transform.position;
                     ri.SetActive(true);
                     le.SetActive(false);
                     s.SetActive(false);
                     j.SetActive(false);
                   }
                   if (TeleportType == 2)
                   {
                     this.transform.position = GameObject.Find("pos5").transform.position;
                     ri.SetActive(false);
                     le.SetActive(true);
                     s.SetActive(false);
                     j.SetActive(false);
                   }
                   isat = true;
                 }
               }
             }
           }
         }else if (jailed == 1)
         {
           // A jailed value of 1 or 2 holds the object at j173 or 173j2 with only j shown; any
           // other nonzero value leaves it where it is.
           this.transform.position = GameObject.Find("j173").transform.position;
           ri.SetActive(false);
           le.SetActive(false);
           s.SetActive(false);
           j.SetActive(true);
         }else if (jailed ==2)
         {
           this.transform.position= GameObject.Find("173j2").transform.position;
           ri.SetActive(false);
           le.SetActive(false);
           s.SetActive(false);
           j.SetActive(true);
         }
       }else
       {
         // With isAct off, only the hidden-wait counter is reset; position and sprites stay as
         // they were.
         toat = 0;
       }
     }
}
