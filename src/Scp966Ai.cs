/*
 * Holds one public flag, isAct, and no behavior.
 */
using UnityEngine;

public class Scp966Ai : MonoBehaviour
{
    public bool isAct;
}
