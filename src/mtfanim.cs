/*
 * Drives the attached Animator: StartGo and StopGo set the isGo bool, and StopGo and PlayRoll
 * restart the Roll state from its start.
 */
using UnityEngine;

public class mtfanim : MonoBehaviour
{
    public void StopGo()
    {
        GetComponent<Animator>().SetBool("isGo", false);
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }

    public void StartGo()
    {
        GetComponent<Animator>().SetBool("isGo", true);
    }

    public void PlayRoll()
    {
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }
}
