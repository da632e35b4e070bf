/*
 * Spreads one value across a row of progress bars, where each full bar counts as two half units
 * and an optional last half bar counts as one. Init derives the bar counts from numObjects,
 * creates and places the bars, then shows zero. SetValue fills bars from left to right in
 * proportion to cur/max.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using pellaNo.UI;
using pellaNo;
using UnityEngine.EventSystems;

/// <summary>
/// Shows a single value spread over a row of full and half progress bars.
/// </summary>
[Serializable]
public class WELBEREXMultiProgressBarUIObject : gtUIObject
{
    public WELBEREXProgressBarUIObject progressBarFullObject;
    public WELBEREXProgressBarUIObject progressBarHalfObject;
    /// <summary>
    /// The number of bars, in steps of 0.5. For example, 2.5 gives (int)(5.5) = 5 half units, which
    /// is two full bars plus one half bar.
    /// </summary>
    public float numObjects = 0.5f;
    public float interFullObjectPadding = 10.0f;
    public float interHalfObjectPadding = 0.0f;
    public bool interpolate = false;
    float maxValue = 1.0f;
    float curValue;
    int numTotalHalfObjects = -1;
    int numFullObjects = -1;
    int numHalfObjects = -1;

    WELBEREXProgressBarUIObject[] progressBars;

    public void SetValue( float cur, float max )
    {
        curValue = cur;
        maxValue = max;

		// Worked example with 5 half units and SetValue(0.5, 1). curValueNum is 2.5, progBarStart
		// is 1.25, progIndex is 1 and the fraction is 0.25, so bar 0 is full, bar 1 is at 0.25 and
		// bar 2 is empty.
		float curValueNum = (float)numTotalHalfObjects * curValue / maxValue;
		float progBarStart = (float)(curValueNum*0.5f);
		int progIndex = (int)(progBarStart);
		float curProgressBarVal = (float)(progBarStart - progIndex);

		for(int i = 0; i < progIndex; ++i)
        {
            progressBars[i].SetValue(1, 1);
        }
        if( progIndex < numFullObjects )
        {
            progressBars[progIndex].SetValue(curProgressBarVal, 1.0f);
        }
        else if( progIndex < progressBars.Length )
        {
            // A half bar holds one unit, so its fraction is doubled. With SetValue(1, 1) and 5
            // units, progBarStart is 2.5, and the half bar at index 2 gets 0.5 * 2 = 1.
            progressBars[progIndex].SetValue(curProgressBarVal*2.0f, 1.0f);
        }
        for (int i = progIndex+1; i < numFullObjects+numHalfObjects; ++i)
        {
            progressBars[i].SetValue(0, 1);
        }
    }

    protected override void Init()
    {
        base.Init();

        Vector3 cPos = rectTransform.position;
        // Bars are spaced by the width of the full-bar prefab plus padding.
        float fBarW = progressBarFullObject.GetComponent<RectTransform>().sizeDelta.x;
        numTotalHalfObjects = (int)( numObjects * 2.0f + 0.5f);
        numFullObjects = numTotalHalfObjects >> 1;
        numHalfObjects = numTotalHalfObjects & 1;

        progressBars = new WELBEREXProgressBarUIObject[numFullObjects + numHalfObjects];

        WELBEREXProgressBarUIObject progObj = null;

        for (int i = 0; i < numFullObjects; ++i)
        {
            progObj = (WELBEREXProgressBarUIObject)Instantiate(progressBarFullObject, cPos, Quaternion.identity);
            progObj.Start();

            // Each bar is created at its world position first and then parented to this object.
            progObj.rectTransform.SetParent(rectTransform);
            progObj.interpolate = interpolate;
            progressBars[i] = progObj;

            cPos.x += fBarW + interFullObjectPadding;
        }
        if( numHalfObjects == 1)
        {
            // Replaces the trailing full-bar gap with the half-bar padding.
            cPos.x -= interFullObjectPadding;
            cPos.x += interHalfObjectPadding;
            progObj = (WELBEREXProgressBarUIObject)Instantiate(progressBarHalfObject, cPos, Quaternion.identity);
            progObj.Start();

            progObj.rectTransform.SetParent(rectTransform);
            progObj.interpolate = interpolate;
            progressBars[numFullObjects] = progObj;
        }

        SetValue(0.0f, 1.0f);
    }

    private void Initialize()
    {

    }
}
