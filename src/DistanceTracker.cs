/*
 * Measures distances every frame for a door or an item. An item tracker stores only the player's
 * distance to this object. A non-item tracker first looks up the object named "SCP173", then acts
 * only while PlaceRef.num equals num. In that case it stores the player's distance and, when that
 * is at most 13 units, the distances from the left and right points to the player and to SCP173.
 * Otherwise it zeroes those four values.
 */
using UnityEngine;

public class DistanceTracker : MonoBehaviour
{
    public float Distance;
    public float DistanceLeftDoor;
    public float DistanceRightDoor;
    public float DistanceLeftScp173;
    public float DistanceRightScp173;
    public Transform PlayerTransform;
    public Transform LeftPoint;
    public Transform RightPoint;
    public GameObject Scp173Object;
    public bool isItem;
    public int num;
    public Yplace PlaceRef;

    void Update()
    {
        if (!isItem)
        {
            // The lookup by name repeats every frame for non-item trackers, even when the place
            // does not match.
            Scp173Object = GameObject.Find("SCP173");
            // When the place does not match, every field keeps whatever it held from the last
            // matching frame.
            if (PlaceRef.num == num)
            {
                Distance = Vector3.Distance(PlayerTransform.position, transform.position);
                if (Distance <= 13)
                {
                    DistanceLeftDoor = Vector3.Distance(LeftPoint.position, PlayerTransform.position);
                    DistanceRightDoor = Vector3.Distance(RightPoint.position, PlayerTransform.position);
                    DistanceLeftScp173 = Vector3.Distance(LeftPoint.position, Scp173Object.transform.position);
                    DistanceRightScp173 = Vector3.Distance(RightPoint.position, Scp173Object.transform.position);
                }
                else
                {
                    // Zero marks out of range, and DoorController's automatic opening requires
                    // DistanceLeftScp173 > 0, so a zeroed tracker never triggers it.
                    DistanceLeftDoor = 0;
                    DistanceRightDoor = 0;
                    DistanceLeftScp173 = 0;
                    DistanceRightScp173 = 0;
                }
            }
        }
        else
        {
            Distance = Vector3.Distance(PlayerTransform.position, transform.position);
        }
    }
}
