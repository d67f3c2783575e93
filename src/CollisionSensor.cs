using UnityEngine;

/// <summary>
/// Sets the player's col flag while this object touches any 2D collider and clears it on exit; the
/// collider is never checked.
/// </summary>
public class CollisionSensor : MonoBehaviour
{
    public plycontr PlayerRef;

    void OnCollisionEnter2D()
    {
        PlayerRef.col = true;
    }

    void OnCollisionExit2D()
    {
        PlayerRef.col = false;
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
