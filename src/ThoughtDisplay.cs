/*
 * Shows mindTxt for 80 fixed steps after texted is called, counting in time, then hides it and
 * resets the counter.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ThoughtDisplay : MonoBehaviour
{
    public GameObject mindTxt;
    public Text mindText;
    public int time;
    public bool isAct;
    public String Message;

    /// <summary>
    /// Calling this again while the text is showing does not restart the count.
    /// </summary>
    public void texted()
    {
        isAct = true;
    }

    void FixedUpdate()
    {
        if (isAct)
        {
            mindTxt.SetActive(true);
            // At Unity's default fixed step of 0.02 s, 80 steps is 1.6 seconds.
            time++;
            if (time >= 80)
            {
                time = 0;
                isAct = false;
                mindTxt.SetActive(false);
            }
        }
        else
        {
            mindTxt.SetActive(false);
        }
    }
}
