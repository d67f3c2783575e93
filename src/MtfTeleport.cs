/*
 * Holds one flag, isAct, which reset sets back to false.
 */
using UnityEngine;

public class MtfTeleport : MonoBehaviour
{
    public bool isAct;

    public void reset()
    {
        isAct = false;
    }
}
