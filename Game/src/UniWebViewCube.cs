/*
 * Each time this object collides with one named Target, tells the web view demo the seconds since
 * Start and whether it is the first such hit.
 */
using UnityEngine;

public class UniWebViewCube : MonoBehaviour
{
    public UniWebDemo webViewDemo;
    private float startTime;
    private bool firstHit = true;

    void Start()
    {
        startTime = Time.time;
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "Target")
        {
            webViewDemo.ShowAlertInWebview(Time.time - startTime, firstHit);
            firstHit = false;
        }
    }
}
