/*
 * Mirrors isAct into the scene on every frame. When it is set, the live guards, the siren and the
 * second ambience are shown, the dead guards and the first ambience are hidden, and
 * MtfTeleporter.isAct is held false. When it is cleared, the same objects are switched the other
 * way.
 */
using UnityEngine;

public class MtfSquad : MonoBehaviour
{
    public bool isAct;
    public MtfTeleport MtfTeleporter;
    public GameObject livemtf1, livemtf2, DeadMtfOne, DeadMtfTwo, Siren, AmbientOne, AmbientTwo;
    public AudioClip impact, impact2;
    private AudioSource audio;
    void Update()
    {
      if (isAct)
      {
        MtfTeleporter.isAct = false;
        livemtf1.SetActive(true);
        livemtf2.SetActive(true);
        DeadMtfOne.SetActive(false);
        DeadMtfTwo.SetActive(false);
        AmbientTwo.SetActive(true);
        Siren.SetActive(true);
        AmbientOne.SetActive(false);
      }else
      {
        livemtf1.SetActive(false);
        livemtf2.SetActive(false);
        DeadMtfOne.SetActive(true);
        DeadMtfTwo.SetActive(true);
        AmbientOne.SetActive(true);
        AmbientTwo.SetActive(false);
        Siren.SetActive(false);
      }
    }
}
