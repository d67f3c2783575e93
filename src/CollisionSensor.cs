using UnityEngine;

/// <summary>
/// Sets the player's col flag while this object touches any 2D collider and clears it when it leaves
/// the last one; the collider is never checked.
/// </summary>
public class CollisionSensor : MonoBehaviour
{
    public plycontr PlayerRef;
    public int contacts;

    void OnCollisionEnter2D()
    {
        contacts++;
        PlayerRef.col = true;
    }

    void OnCollisionExit2D()
    {
        contacts--;
        PlayerRef.col = contacts > 0;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
