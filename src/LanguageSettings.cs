using UnityEngine;

/// <summary>
/// The chosen language, 0 to 5, and isac, which makes a run with progress replay the squad.
/// </summary>
public class LanguageSettings : MonoBehaviour
{
    public int lng;
    public int isac;
}
