/*
 * Destroys its own object once time, counted one per Update, reaches 400.
 */
using UnityEngine;

public class trail : MonoBehaviour
{
    public int time;
    void Update()
    {
      if (time < 400)
      {
        time++;
      }
      else if (time >= 400)
      {
        Destroy(this.gameObject);
      }
    }
}
