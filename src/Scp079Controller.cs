using UnityEngine;

/// <summary>
/// SCP-079's console; while isUse is set, 173 and 106 wait.
/// </summary>
public class Scp079Controller : MonoBehaviour
{
    public bool isUse;
    public int typ;
}
