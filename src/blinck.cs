using UnityEngine;

public class blinck : MonoBehaviour
{
    public int todo;
    public int time;
    public bool isblin;
    public bool isbl;
    public GameObject BlinkEffect;
    void Start()
    {
        todo = 700;
    }
    void OnMouseDown()
    {
      isbl = true;
        isblin = true;
        BlinkEffect.SetActive(true);
    }
    void Update()
    {

      // A manual blink resets the countdown to 700.
      if (isbl)
      {
        isbl = false;
        todo = 700;

      }
        if (todo <= 0)
        {
          todo = 700;
          BlinkEffect.SetActive(true);
          isblin = true;

        }
        if (isblin && !isbl)
        {
          time++;
        }
        // Blink overlay stays about 10 frames, since time climbs twice per frame after starting.
        if (time >= 1 && time <= 9)
        {
          time++;
        }
        if (time >= 10)
        {
          BlinkEffect.SetActive(false);
          time = 0;
          isblin = false;

        }

        if (!isblin)
        {
          todo-=2;
        }
    }
}
