/*
 * Offers three public calls: two set the Animator's isCl bool on or off, and one restarts the Roll
 * state at normalized time 0.
 */
using UnityEngine;

public class anim106 : MonoBehaviour
{
    public void false106()
    {
      GetComponent<Animator>().SetBool("isCl", false);
    }
    public void true106()
    {
      GetComponent<Animator>().SetBool("isCl", true);
    }
    public void Roll()
    {
      GetComponent<Animator>().Play("Roll",-1, 0f);
    }
}
