using UnityEngine;

/// <summary>
/// The player's stamina; running needs it above 0.
/// </summary>
public class run : MonoBehaviour
{
    public float stam;
}
