/*
 * Shows a frame rate on screen, averaged over each updateInterval of real time rather than taken
 * from a single frame.
 */
using UnityEngine;


public class ShowFPS : MonoBehaviour
{
    private float fps;
    private float lastInterval;
    private int frames;
    public float updateInterval = 0.5f; 

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void Update()
    {
        ++frames;  
        float timeNow = Time.realtimeSinceStartup;  
        if (timeNow > lastInterval + updateInterval)  
        {  
            // Averages over the whole elapsed window; for example, 30 frames in 0.5 seconds gives
            // 60.
            fps = frames / (timeNow - lastInterval);  
            frames = 0;  
            lastInterval = timeNow;  
        }    
    }
    void OnGUI()
    {        
        GUI.Label(new Rect(50, 400, 100, 20), ((int)fps).ToString());  
        
    }
}
