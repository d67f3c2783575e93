using UnityEngine;

/// <summary>
/// Remembers where the scene placed its object, so Reset can put it back there.
/// </summary>
public class itemsSave : MonoBehaviour
{
    private Vector3 start;

    void Awake()
    {
        start = transform.position;
    }

    public void Reset()
    {
        transform.position = start;
    }
}
