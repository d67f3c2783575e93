using UnityEngine;

/// <summary>
/// The player's state that the move buttons, the animator and the contact sensor share.
/// </summary>
public class plycontr : MonoBehaviour
{
    public bool col;
    public bool go1;
    public bool go2;
    public bool isRun;
    public GameObject pr, pl;
}
