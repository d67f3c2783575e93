/*
 * Drives a scripted monster encounter in three states while isAct is true, and hides the warning,
 * overlay and background while it is false. State 0 does nothing here, so the sequence only runs
 * once State is 1. When the player first comes within 6 units, isat latches, and a frame counter
 * moves state 1 to 2 (sound and animator flag) and then state 2 to 3. State 3 lights the overlay,
 * moves MonsterTransform toward a target and drains stats.hp up close.
 */
using UnityEngine;

public class follow : MonoBehaviour
{
    //玩家状态
    public stats stats;
    //计算时间
    public int time = 0;
    //当前状态
    public int State = 0;
    //是否已靠近触发
    public bool isat=false;
    //是否触发剧情
    public bool isAct=false;
    //与玩家的距离
    public float DistanceToPlayer;
    //与左右两侧的距离
    public float disl;
    public float disr;
    //音频
    public AudioClip impact;
    public AudioClip impact1;
    //获取音频组件
    private AudioSource audio;
    //移动目标
    public GameObject target;
    public GameObject targetl;
    public GameObject targetr;
    public GameObject WarningIndicator;
    public GameObject ScreenOverlay;
    public GameObject Background;
    //被移动的怪物
    public Transform MonsterTransform;
    //玩家的位置
    public Transform PlayerTransform;
    public Transform plyl;
    public Transform plyr;

    //移动速度
    public float speed = 1f;
    //Update is called once per frame
    void Update()
    {
        if (isAct)
        {
            //与玩家的距离
            DistanceToPlayer = Vector3.Distance(PlayerTransform.position, transform.position);
            //与左侧的距离
            disl = Vector3.Distance(plyl.position, transform.position);
            //与右侧的距离
            disr = Vector3.Distance(plyr.position, transform.position);
            //状态一
            if (State == 1)
            {
                // The warning shows within 13 units in state 1, before the 6-unit trigger below.
                if (DistanceToPlayer <= 13)
                {
                    WarningIndicator.SetActive(true);
                }
                else
                {
                    WarningIndicator.SetActive(false);
                }
                //黑屏关闭
                Background.SetActive(false);
                ScreenOverlay.SetActive(false);
            }
            //状态二
            if (State == 2)
            {
                WarningIndicator.SetActive(false);
                //黑屏关闭
                Background.SetActive(false);
                ScreenOverlay.SetActive(false);
            }
            //状态三，黑屏
            if (State == 3)
            {
                WarningIndicator.SetActive(false);
                //黑屏开启
                Background.SetActive(true);
                ScreenOverlay.SetActive(true);
            }
            // This latches isat; later frames do not recheck the 6-unit range.
            if (DistanceToPlayer <= 6)
            {
                isat = true;
            }
            if (isat)
            {
                //行为一，播放声音后进入状态二
                if (State == 1)
                {
                    time += 1;
                    // Ten frames: at 60 fps that is about 0.17 s before the sound plays.
                    if (time >= 10)
                    {
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(impact, 0.7f);
                        State = 2;
                        time = 0;
                        GetComponent<Animator>().SetBool("zzx", true);
                    }
                }
                //行为二，计时后进入状态三
                else if(State == 2)
                {
                    time += 1;
                    // 625 frames is about 10.4 s at 60 fps before the screen goes dark.
                    if (time >= 625)
                    {
                        State = 3;
                        time = 0;
                    }
                }
                //行为三，追赶玩家
                else if(State == 3)
                {
                    GetComponent<Animator>().SetBool("zzx", false);
                    // Within 12 units the monster heads straight for target. Beyond that it heads
                    // for the side target nearer the player's side marker.
                    if (DistanceToPlayer <= 12)
                    {
                        Vector3 direction = (target.transform.position - transform.position).normalized;
                        MonsterTransform.transform.Translate(direction * speed * Time.deltaTime);
                    }
                    // disl greater than disr means the right marker is closer, so it uses targetr
                    // and turns 180 degrees on Y. If both distances are equal, neither side branch
                    // runs and the facing is left unchanged.
                    if (disl > disr)
                    {
                        if (DistanceToPlayer > 12)
                        {
                            Vector3 direction = (targetr.transform.position - transform.position).normalized;
                            MonsterTransform.transform.Translate(direction * speed * Time.deltaTime);
                        }
                        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
                    }
                    if (disl < disr)
                    {
                        if (DistanceToPlayer > 12)
                        {
                            Vector3 direction = (targetl.transform.position - transform.position).normalized;
                            MonsterTransform.transform.Translate(direction * speed * Time.deltaTime);
                        }
                        transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    // This runs every frame while within 2 units, so the sound replays and 100 hp
                    // is lost each frame.
                    if (DistanceToPlayer <= 2)
                    {
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(impact1, 0.7f);
                        this.stats.hp = this.stats.hp - 100;
                    }
                }
            }
        }
        else
        {
            // With isAct false the three objects are hidden every frame, and State and time stay
            // unchanged.
            WarningIndicator.SetActive(false);
            //黑屏关闭
            Background.SetActive(false);
            ScreenOverlay.SetActive(false);
        }
    }
}
