/*
 * Mirrors the right control for leftward movement. Pressing shows pl, hides pr and sets go1;
 * releasing clears every movement flag and zeroes the body's velocity. FixedUpdate pushes the body
 * at -2.5, or at -3.5 while isRun holds and run.stam is positive.
 */
using UnityEngine;

public class andrconl : MonoBehaviour
{
    public plycontr Player;
    public float s1, s2;
    public int time;
    public run run;
    public GameObject RunObject, WalkObject;
    public bool IsRight;
    public GameObject Body;
    void OnMouseDown()
    {
      Player.pr.SetActive(false);
      Player.pl.SetActive(true);
      if (time > 0)
      {
        Player.isRun = true;
      }
      Player.go1 = true;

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
        // The run indicator shows whenever time is above 0, which is the window in which a second
        // press starts running.
        if (time > 0)
        {
          WalkObject.SetActive(false);
          RunObject.SetActive(true);
        }else
        {
          WalkObject.SetActive(true);
          RunObject.SetActive(false);
        }
        if (Player.go1)
        {
          // time caps at 6, so after release it takes six physics steps to fall back to 0 and
          // close the run window.
          if (time <= 4)
          {
            time+=2;
          }
          if (!Player.isRun)
          {
            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(-2.5f, 0);
          }else if (run.stam > 0)
          {
            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(-3.5f, 0);
          }else
          {
            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(-2.5f, 0);
          }
        }else if (time > 0)
        {
          time--;
        }
    }
}
