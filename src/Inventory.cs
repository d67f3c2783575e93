using UnityEngine;

/// <summary>
/// The three slots: itemN holds the item code, sN is 1 while the slot is filled.
/// </summary>
public class Inventory : MonoBehaviour
{
    public int item1, item2, item3;
    public int s1, s2, s3;
    public bool slot1, slot2, slot3;

    void Update()
    {
        // Each frame the slot flags follow the s values.
        slot1 = s1 == 1;
        slot2 = s2 == 1;
        slot3 = s3 == 1;
    }
}
