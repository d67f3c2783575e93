/*
 * Smooths frame time with a moving average that moves 10% toward each new delta, then shows its
 * reciprocal rounded up as frames per second.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour
{
    public UnityEngine.UI.Text fpsText;
    public float deltaTime = 0.0f;

    void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float fps = 1.0f / deltaTime;
        fpsText.text = Mathf.Ceil(fps).ToString();
    }
}
