/*
 * Shows one of three screen overlays (pain, Ras, Otr) for a fixed number of physics steps, and
 * SafeOverlay when none is showing. Each public starter works only when no overlay is active; it
 * then sets its flag, resets time and shows its overlay. FixedUpdate counts steps to 110, then
 * hides the overlay and clears the flag, which is 2.2 s at a 0.02 s fixed step.
 */
using UnityEngine;

public class EffScreen : MonoBehaviour
{
    public GameObject PainOverlay;
    public GameObject RasOverlay;
    public GameObject SafeOverlay;
    public GameObject OtrOverlay;
    public int time;
    public bool pain;
    public bool IsRas;
    public bool IsOtr;

    /// <summary>
    /// A call made while any effect runs is dropped rather than queued or restarted.
    /// </summary>
    public void isPain()
    {
        if (pain == false && IsRas == false && IsOtr == false)
        {
            pain = true;
            time = 0;
            PainOverlay.SetActive(true);
        }
    }

    public void isRas()
    {
        if (pain == false && IsRas == false && IsOtr == false)
        {
            IsRas = true;
            time = 0;
            RasOverlay.SetActive(true);
        }
    }

    public void isOtr()
    {
        if (pain == false && IsRas == false && IsOtr == false)
        {
            IsOtr = true;
            time = 0;
            OtrOverlay.SetActive(true);
        }
    }

    void FixedUpdate()
    {
        // The idle branch hides PainOverlay and RasOverlay but not OtrOverlay. OtrOverlay is
        // hidden only when its own timer ends.
        if (pain == false && IsRas == false && IsOtr == false)
        {
            SafeOverlay.SetActive(true);
            PainOverlay.SetActive(false);
            RasOverlay.SetActive(false);
        }
        else if (pain == true)
        {
            SafeOverlay.SetActive(false);
            time += 1;
            if (time >= 110)
            {
                time = 0;
                PainOverlay.SetActive(false);
                pain = false;
            }
        }
        else if (IsRas == true)
        {
            SafeOverlay.SetActive(false);
            time += 1;
            if (time >= 110)
            {
                time = 0;
                RasOverlay.SetActive(false);
                IsRas = false;
            }
        }
        else if (IsOtr == true)
        {
            SafeOverlay.SetActive(false);
            time += 1;
            if (time >= 110)
            {
                time = 0;
                OtrOverlay.SetActive(false);
                IsOtr = false;
            }
        }
    }
}
