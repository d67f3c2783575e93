using UnityEngine;

/// <summary>
/// The player's health; at 0 or below it opens the death screen.
/// </summary>
public class stats : MonoBehaviour
{
    public float hp = 100;
    public float rp;
    public SceneResetter Death;

    void Update()
    {
        if (hp <= 0)
        {
            Death.isAct = true;
        }
    }
}
