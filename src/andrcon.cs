/*
 * Handles a press control that moves right. Pressing shows pr, hides pl and sets go2; releasing
 * clears go1, go2 and isRun and stops the body. FixedUpdate sets the Rigidbody2D velocity to 2.5,
 * or to 3.5 while isRun is set and run.stam is above 0.
 */
using UnityEngine;

public class andrcon : MonoBehaviour
{
    public plycontr Player;
    public float Speed1, Speed2;
    public bool IsRight;
    public run run;
    public int time;
    public GameObject RunObject, WalkObject, Body;
    void OnMouseDown()
    {
      Player.pr.SetActive(true);
      Player.pl.SetActive(false);
      if (time > 0)
      {
        Player.isRun = true;
      }
      Player.go2 = true;

    }
    void OnMouseUp()
    {
      Player.go2 = false;
      Player.go1 = false;
      Player.isRun = false;
      Body.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
    }
    void FixedUpdate()
    {
        if (time > 0)
        {
          WalkObject.SetActive(false);
          RunObject.SetActive(true);
        }else
        {
          WalkObject.SetActive(true);
          RunObject.SetActive(false);
        }
        if (Player.go2)
        {
          // time rises by 2 per physics step while held, from 0 to 2 to 4 to 6, and falls by 1
          // after release. A new press while it is still above 0 sets isRun, so a quick second
          // press runs.
          if (time <= 4)
          {
            time+=2;
          }
          if (!Player.isRun)
          {
            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 0);

          }else if (run.stam > 0)
          {
            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(3.5f, 0);
          }else
          {
            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 0);
          }
        }else if (time > 0)
        {
          time--;
        }
    }
}
