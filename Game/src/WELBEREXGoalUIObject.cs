/*
 * Builds and animates a collapsible goal box for one active quest, holding a title plus one
 * checkbox, checkmark and text row per goal. StartUp clones the template row parts once per goal,
 * stacks them downward and records the total height, leaving every row hidden. OpenBox and
 * CloseBox move the box through the GoalUIState cycle by starting tweens, and the background
 * tween's callback finishes each change of state. SetGoalCompleted can be called in any state: the
 * flag is always stored, and the checkmark is shown right away only while the box is Open.
 */
using System.Collections.Generic;
using pellaNo;
using pellaNo.UI;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Each state leads to the next in order. OpenBox only acts from Closed and CloseBox only from
/// Open, so an open or close cannot start while a tween is still running.
/// </summary>
public enum GoalUIState
{
    Closed,
    Opening,
    Open,
    Closing
}

[System.Serializable]
public class WELBEREXGoalUIObject : gtUIObject
{

    public gtUIObject background;
    public gtImage goalArrow;
    public gtUIText titleText;
    /// <summary>
    /// The checkbox, checkmark and goalText objects are templates that StartUp clones once per
    /// goal; only the clones are shown and hidden per goal.
    /// </summary>
    public gtImage checkbox;
    public gtImage checkmark;
    public gtUIText goalText;

    /// <summary>
    /// Positive layout height written by StartUp; OpenBox tweens the background to this height.
    /// </summary>
    private float m_height;
    private GoalUIState m_currentState;
    /// <summary>
    /// These four lists run parallel and are indexed by goal in the order of quest.activeGoals.
    /// StartUp adds to all four together.
    /// </summary>
    private List<gtImage> m_goalCheckboxes = new List<gtImage>();
    private List<gtImage> m_goalCheckmarks = new List<gtImage>();
    private List<gtUIText> m_goalTexts = new List<gtUIText>();
    /// <summary>
    /// Remembers completion while rows are hidden, so opening the box can restore the checkmarks.
    /// </summary>
    private List<bool> m_goalCompleted = new List<bool>();

    public float Height
    {
        get { return m_height; }
    }

    public GoalUIState CurrentState
    {
        get { return m_currentState; }
    }

    /// <summary>
    /// Must run before OpenBox, because the goal lists stay empty until it does.
    /// </summary>
    public void StartUp(pellaNo.Manager.ActiveQuest quest)
    {
        background.Start();
        goalArrow.Start();
        titleText.Start();
        titleText.text.text = quest.linkedQuest.localizedName;
        for (int i = 0; i < quest.activeGoals.Count; ++i)
        {            
            GameObject goalCheckbox = GameObject.Instantiate(checkbox.gameObject) as GameObject;
            // Clones are parented to the background so they sit inside the box being resized.
            goalCheckbox.transform.SetParent(background.transform);
            gtImage goalCheckboxImage = goalCheckbox.GetComponent<gtImage>();
            goalCheckboxImage.Start();
            m_goalCheckboxes.Add(goalCheckboxImage);

            GameObject goalCheckmark = GameObject.Instantiate(checkmark.gameObject) as GameObject;
            goalCheckmark.transform.SetParent(background.transform);
            gtImage goalCheckmarkImage = goalCheckmark.GetComponent<gtImage>();
            goalCheckmarkImage.Start();
            m_goalCheckmarks.Add(goalCheckmarkImage);

            GameObject goalTextGo = GameObject.Instantiate(goalText.gameObject) as GameObject;
            goalTextGo.transform.SetParent(background.transform);
            gtUIText goalTextText = goalTextGo.GetComponent<gtUIText>();
            goalTextText.Start();
            goalTextText.text.text = quest.activeGoals[i].linkedGoal.localizedName;
            m_goalTexts.Add(goalTextText);
            m_goalCompleted.Add(false);
        }
        // Rows stack downward from -35. For example, with a preferredHeight of 20 the text sits at
        // -35, the checkbox and checkmark at -45 (its vertical middle), and the next row begins at
        // -70 (-45 - 10 - 15 of spacing).
        float currentY = -35.0f;
        for (int i = 0; i < m_goalCheckboxes.Count; ++i)
        {
            m_goalTexts [i].transform.localPosition = new Vector2 (50.0f, currentY);
			currentY -= m_goalTexts[i].text.preferredHeight * 0.5f;
            m_goalCheckboxes[i].transform.localPosition = new Vector2(25.0f, currentY);
            m_goalCheckmarks[i].transform.localPosition = new Vector2(25.0f, currentY);
			currentY -= m_goalTexts[i].text.preferredHeight * 0.5f + 15.0f;
            // Every row starts hidden to match the initial Closed state.
            m_goalTexts[i].gameObject.SetActive(false);
            m_goalCheckboxes[i].gameObject.SetActive(false);
            m_goalCheckmarks[i].gameObject.SetActive(false);
        }

        // The height is the negated final y. In the one-row example above, it is 70.
        m_height = currentY * -1.0f;
    }           
    /// <summary>
    /// Destroys only the per-goal clones; the templates and this object are left in place.
    /// </summary>
    public void Destroy()
    {
        for (int i = 0; i < m_goalCheckboxes.Count; ++i)
        {
            Object.Destroy(m_goalCheckboxes[i].gameObject);
        }
        for (int i = 0; i < m_goalCheckmarks.Count; ++i)
        {
            Object.Destroy(m_goalCheckmarks[i].gameObject);
        }
        for (int i = 0; i < m_goalTexts.Count; ++i)
        {
            Object.Destroy(m_goalTexts[i].gameObject);
        }
    }

    public void OnTouchDown()
    {
        gtTouchEvent touchEvent = new gtTouchEvent(ETouchEvent_Type.Down, Vector3.zero, gameObject);
        Raise(touchEvent);
    }

    public void SetGoalCompleted(int index, bool complete)
    {
        // An out-of-range index is ignored without any error.
        if (index < 0 || index >= m_goalCompleted.Count)
        {
            return;
        }

        m_goalCompleted[index] = complete;
        // When the box is not Open, the flag is only stored; OpenBox or OpenBoxFinished show the
        // checkmark later.
        if (m_currentState == GoalUIState.Open)
        {
            m_goalCheckmarks[index].gameObject.SetActive(complete);
        }
    }

    public void OpenBox()
    {
        if (m_currentState != GoalUIState.Closed)
        {
            return;
        }

        // The arrow is flipped vertically while the box is open, and CloseBox restores the normal
        // scale.
        goalArrow.transform.localScale = new Vector3(1.0f, -1.0f, 1.0f);
        m_currentState = GoalUIState.Opening;
        titleText.gameObject.SetActive(true);
        for (int i = 0; i < m_goalCheckboxes.Count; ++i)
        {
            m_goalCheckboxes[i].gameObject.SetActive(true);
            if (m_goalCompleted[i])
            {
                m_goalCheckmarks[i].gameObject.SetActive(true);
            }
            m_goalTexts[i].gameObject.SetActive(true);
        }
        // All opening tweens last 500 ms. Only the background tween carries the callback that
        // moves the state to Open.
        gtTweener.AddTween(background, 500.0, gtTweener.EProgressStyle.EaseInOut, true)
            .TweenDimensions(new Vector2(235.0f,m_height))
            .WithCallback(OpenBoxFinished);
		gtTweener.AddTween(titleText, 500.0, gtTweener.EProgressStyle.EaseInOut, true)
			.TweenAlpha(1.0f);
        for (int i = 0; i < m_goalCheckboxes.Count; ++i)
        {
            gtTweener.AddTween(m_goalCheckboxes[i], 500.0, gtTweener.EProgressStyle.EaseInOut, true)
                    .TweenAlpha(1.0f);
			gtTweener.AddTween(m_goalCheckmarks[i], 500.0, gtTweener.EProgressStyle.EaseInOut, true)
				    .TweenAlpha(1.0f);
			gtTweener.AddTween(m_goalTexts[i], 500.0, gtTweener.EProgressStyle.EaseInOut, true)
				    .TweenAlpha(1.0f);
        }
    }

    /// <summary>
    /// Shows the checkmarks again from the stored flags, so goals completed during Opening become
    /// visible; SetGoalCompleted only stored those flags.
    /// </summary>
    public void OpenBoxFinished(gtTweenEvent pEvent)
    {
        m_currentState = GoalUIState.Open;
        for(int i = 0; i < m_goalCompleted.Count; ++i)
        {
            if(m_goalCompleted[i])
            {
                m_goalCheckmarks[i].gameObject.SetActive(true);
            }
        }
    }

    public void CloseBox()
    {
        if (m_currentState != GoalUIState.Open)
        {
            return;
        }

        goalArrow.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_currentState = GoalUIState.Closing;
        // The box collapses to 75x40. The contents fade over 350 ms, so they are gone before the
        // 500 ms shrink ends.
        gtTweener.AddTween(background, 500.0, gtTweener.EProgressStyle.EaseInOut, true)
            .TweenDimensions(new Vector2(75.0f, 40.0f))
            .WithCallback(CloseBoxFinished);
        gtTweener.AddTween(titleText, 350.0, gtTweener.EProgressStyle.EaseInOut, true)
            .TweenAlpha(0.0f);
        for (int i = 0; i < m_goalCheckboxes.Count; ++i)
        {
            gtTweener.AddTween(m_goalCheckboxes[i], 350.0, gtTweener.EProgressStyle.EaseInOut, true)
                    .TweenAlpha(0.0f);
            if(m_goalCompleted[i])
            {
                gtTweener.AddTween(m_goalCheckmarks[i], 350.0, gtTweener.EProgressStyle.EaseInOut, true)
                        .TweenAlpha(0.0f);
            }
            gtTweener.AddTween(m_goalTexts[i], 350.0, gtTweener.EProgressStyle.EaseInOut, true)
                    .TweenAlpha(0.0f);
        }
    }

    /// <summary>
    /// Every row part is deactivated, including the checkmarks, so the next OpenBox decides again
    /// from m_goalCompleted.
    /// </summary>
    public void CloseBoxFinished(gtTweenEvent pEvent)
    {
        m_currentState = GoalUIState.Closed;
        titleText.gameObject.SetActive(false);
        for (int i = 0; i < m_goalCheckboxes.Count; ++i)
        {
            m_goalCheckboxes[i].gameObject.SetActive(false);
            m_goalCheckmarks[i].gameObject.SetActive(false);
            m_goalTexts[i].gameObject.SetActive(false);
        }
    }
}
