/*
 * Holds a single public flag, isAct, with no behavior of its own.
 */
using UnityEngine;

public class NightVision : MonoBehaviour
{
    public bool isAct;
}
