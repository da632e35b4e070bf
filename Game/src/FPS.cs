/*
 * Shows a frame-rate readout on a UI label. Frames are counted on each Update and turned into
 * frames per second every 0.5 s of real time, so 30 frames give 60. The label shows
 * "current|min|max".
 */
using UnityEngine;

public class FPS : MonoBehaviour {

    public UILabel label;
    private float fpsMeasurePeriod = 0.5f;

    private int fpsAccumulator = 0;
    private float fpsNextPeriod = 0;
    private int minFps = 200;
    private int maxFps = 0;
    private int currentFps;
    private string display = "{0}|{1}|{2}";

	void Start () 
	{
        fpsNextPeriod = Time.realtimeSinceStartup + fpsMeasurePeriod;
	}
	
	
	void Update () 
	{
        ++fpsAccumulator;
        if (Time.realtimeSinceStartup > fpsNextPeriod)
        {
            currentFps = (int)(fpsAccumulator / fpsMeasurePeriod);
            if(currentFps < minFps)
            {
                minFps = currentFps;
            }
            if(currentFps > maxFps)
            {
                maxFps = currentFps;
            }
            fpsAccumulator = 0;
            // Adding the period to the old deadline keeps the windows on a fixed grid.
            fpsNextPeriod += fpsMeasurePeriod;

            label.text = string.Format(display, currentFps, minFps, maxFps);
        }
	}

    public void OnPress()
    {
        currentFps = 0;
        // 200 is a seed value, so the next measured window sets a new minimum.
        minFps = 200;
        maxFps = 0;
    }
}
