/*
 * Holds one public integer, rdcact, and nothing else.
 */
using UnityEngine;

public class RoomDoorCounter : MonoBehaviour
{
    public int rdcact;
}
