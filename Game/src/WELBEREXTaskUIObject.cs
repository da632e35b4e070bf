/*
 * A task button that switches between a narrow and a wide layout by tweening four UI elements, and
 * advances its task when clicked while wide. Init records the starting widths as the contracted
 * sizes, and SetTaskReference then runs Initialize, which derives the expanded widths from the
 * title's text width. Part of that calculation subtracts the recorded widths, so Init must have
 * run first. Clicks and touch-off events drive the TaskState machine, and tween completion
 * callbacks move it into its resting states.
 */
using System;
using pellaNo;
using UnityEngine;
using UnityEngine.UI;
using pellaNo.UI;
using pellaNo.Objects;
using pellaNo.Serialization;
using pellaNo.GameSystems;
using Task = pellaNo.GameSystems.Task;
using pellaNo.Manager;
using AppProtos;

[Serializable]
public class WELBEREXTaskUIObject : TaskUIObject
{
    #region Task UI Vars
    private const int MinProgressBarWidth = 100;
    private const int ProgressBarTextPadding = 10;
    private const int MainBackExtraSpacing = 100;
    private const int TweenDuration = 350;

	/// <summary>
	/// Expanding, Contracting and Progressing are transitional states, and OnClick and OnTouchOff
	/// ignore input while in them.
	/// </summary>
	private enum TaskState
    {
		Contracted, Expanding, Expanded, Contracting, Progressing
    }

    // These are calculated in code.
    private float mainBackMaxWidth;
    private float progressBarMaxWidth;
    private float progressBackMaxWidth;
    private float mainBackMinWidth;
    private float progressBarMinWidth;
    private float progressBackMinWidth;
    private float progressBarMaskHeight;


    /// <summary>
    /// Starts as Contracted because that is the enum's first member and therefore the field's
    /// default value.
    /// </summary>
    private TaskState taskState;
	#endregion // Task UI Vars

    #region Task UI Elements
    public gtImage MainBack;
    public gtImage ProgressBack;
    public gtImage ProgressBar;
    public Text ProgressBarText;
    public gtUIObject ProgressBarMask;
	#endregion // Task UI Elements

    public override void SetTaskReference(Task task)
    {
        base.SetTaskReference(task);

        Initialize();
    }

    public override void HideTask()
	{
		// Contracting first hides the title and starts the tweens back to the narrow widths before
		// the object is deactivated.
		Contract();
		gameObject.SetActive(false);
	}

	public override void ShowTask() 
	{
		gameObject.SetActive(true);
	}

    #region Input Handlers

    public void OnTouchOff()
	{
		switch (taskState)
		{
		case TaskState.Expanded:
			Contract();
			break;
		}
	}

    public void OnClick()
	{
		switch (taskState)
		{
		case TaskState.Contracted:
			Expand();
			break;
		case TaskState.Expanded:
			Progress();
			break;
		}
	}
	#endregion // Input Handlers

    protected override void Init() 
    {
		MainBack.Start();
		ProgressBack.Start();
		ProgressBar.Start();
		ProgressBarMask.Start();

		// Whatever sizes the elements have when Init runs become the targets that Contract tweens
		// back to.
		progressBackMinWidth = ProgressBack.rectTransform.sizeDelta.x;
		progressBarMinWidth = ProgressBar.rectTransform.sizeDelta.x;
        mainBackMinWidth = MainBack.rectTransform.sizeDelta.x;
		progressBarMaskHeight = ProgressBarMask.rectTransform.sizeDelta.y;

    }

    private void Initialize() 
    {
        // Setup visuals
        float progressBarTextMaxWidth = SetTitle(task.Definition.Text);
        ProgressBarText.rectTransform.sizeDelta = new Vector2(progressBarTextMaxWidth, ProgressBarText.rectTransform.sizeDelta.y);

        // For example, a title 60 wide is raised to 100, giving a bar width of 120 and a main back
        // width of 220.
        if (progressBarTextMaxWidth < MinProgressBarWidth)
        {
            progressBarTextMaxWidth = MinProgressBarWidth;
        }

        progressBarMaxWidth = progressBarTextMaxWidth + 20f;
        // Keeps the back wider than the bar by the same margin it had in the contracted layout.
        progressBackMaxWidth = progressBarMaxWidth + (progressBackMinWidth - progressBarMinWidth);
        mainBackMaxWidth = progressBarMaxWidth + MainBackExtraSpacing;

        // The title stays hidden until the Expanded callback shows it.
        SetTitleEnabled(false);
    }
 
	private void Expand()
	{
		taskState = TaskState.Expanding;

		// All four tweens share one duration, so only this tween's callback is needed to mark the
		// end of the expansion.
		gtTweener.AddTween(MainBack, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(mainBackMaxWidth, MainBack.rectTransform.sizeDelta.y)).WithCallback(Expanded);
		gtTweener.AddTween(ProgressBack, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(progressBackMaxWidth, ProgressBack.rectTransform.sizeDelta.y));
		gtTweener.AddTween(ProgressBar, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(progressBarMaxWidth, ProgressBar.rectTransform.sizeDelta.y));
		// The mask is opened only to the completed fraction, so the bar shows the current
		// progress.
		gtTweener.AddTween(ProgressBarMask, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(GetCurrentProgressBarWith(), progressBarMaskHeight));
	}

	private void Contract()
	{
		taskState = TaskState.Contracting;

        SetTitleEnabled(false);

		gtTweener.AddTween(MainBack, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(mainBackMinWidth, MainBack.rectTransform.sizeDelta.y)).WithCallback(Contracted);
		gtTweener.AddTween(ProgressBack, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(progressBackMinWidth, ProgressBack.rectTransform.sizeDelta.y));
		gtTweener.AddTween(ProgressBarMask, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(progressBarMinWidth, progressBarMaskHeight));
		gtTweener.AddTween(ProgressBar, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(progressBarMinWidth, ProgressBar.rectTransform.sizeDelta.y));
	}

	private void Progress()
	{
		// When the task refuses to progress, the state stays Expanded and nothing animates.
		if (!task.Progress())
		{
			return;
		}

		taskState = TaskState.Progressing;

		// The mask grows to the new progress fraction, and Progressed runs when that tween
		// finishes.
		gtTweener.AddTween(ProgressBarMask, TweenDuration, gtTweener.EProgressStyle.EaseInOut, true).TweenDimensions(new Vector2(GetCurrentProgressBarWith(), progressBarMaskHeight)).WithCallback(Progressed, taskState);
	}

	#region Tweening Delegates

	private void Expanded(gtEvent e)
	{
		taskState = TaskState.Expanded;

		SetTitleEnabled(true);
	}

	private void Contracted(gtEvent e)
	{
		taskState = TaskState.Contracted;
	}
	
	private void Progressed(gtEvent e)
	{
		// Returning to Expanded lets the next click progress the task again.
		taskState = TaskState.Expanded;

		task.Progressed();
        gtGameManager.instance.MarkForSave(false);
    }

    #endregion // Tweening Delegates

    private float SetTitle(string text)
    {
        ProgressBarText.text = text;
        return ProgressBarText.preferredWidth;
    }

    private void SetTitleEnabled(bool state)
    {
        ProgressBarText.gameObject.SetActive(state);
    }

    private float GetCurrentProgressBarWith() 
	{
		// The float casts avoid integer division: 3 of 4 clicks with a max width of 120 gives 90,
		// where integer division would give 0.
		return progressBarMaxWidth * ((float)task.SaveData.totalClicks / (float)task.Definition.TotalClicks);
	}
}
