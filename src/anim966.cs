/*
 * Offers calls that set the Animator's go bool.
 */
using UnityEngine;

public class anim966 : MonoBehaviour
{
    public Inventory lib;
    public GameObject Object1, Object2, Object3, Object4, Object5, Object6;
    public void StopWalking()
    {
      GetComponent<Animator>().SetBool("go", false);
    }
    public void StartWalking()
    {
      GetComponent<Animator>().SetBool("go", true);
    }
    void Update()
    {
      // All six objects are shown only while lib.item3 equals 3 and are hidden for any other
      // value, rechecked on every frame.
      if (lib.item3 == 3)
      {
        Object1.SetActive(true);
        Object2.SetActive(true);
        Object3.SetActive(true);
        Object4.SetActive(true);
        Object5.SetActive(true);
        Object6.SetActive(true);
      }else
      {
        Object1.SetActive(false);
        Object2.SetActive(false);
        Object3.SetActive(false);
        Object4.SetActive(false);
        Object5.SetActive(false);
        Object6.SetActive(false);
      }
    }
}
