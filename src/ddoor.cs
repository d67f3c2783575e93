using UnityEngine;

/// <summary>
/// Holds two door references and does nothing with them itself.
/// </summary>
public class ddoor : MonoBehaviour
{
    public DoorController door1;
    public DoorController door2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
