using UnityEngine;

/// <summary>
/// The number of the room a thing is in.
/// </summary>
public class Yplace : MonoBehaviour
{
    public int num;
}
