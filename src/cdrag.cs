/*
 * Makes the camera's orthographic size drift between 5 and about 5.5. Each frame adds adds to
 * ZoomLevel, and the sign of adds flips at 0.5 and at 0. An extra step is added whenever time
 * passes stats.hp/2, so lower hp brings these extra steps more often.
 */
using UnityEngine;

public class cdrag : MonoBehaviour
{
    public stats stats;
    public int time;
    public float ZoomLevel;
    public float adds;
    void Start()
    {

    }
    void Update()
    {
        time++;
        ZoomLevel += adds;
        if (time > stats.hp/2)
        {
          time = 0;
          ZoomLevel += adds;
        }
        if (ZoomLevel >= 0.5f)
        {
          adds = -0.001f;
        }else if (ZoomLevel <= 0)
        {
          adds = 0.001f;
        }
        GetComponent<Camera>().orthographicSize = 5 + ZoomLevel;
    }
}
