using System;
using UnityEngine;
using pellaNo.GameSystems;
using Task = pellaNo.GameSystems.Task;

/// <summary>
/// The bubble over a plain location task: the first tap activates it, later taps progress the
/// task (Task.Register wires both into the click callback); the bubble closes when the task
/// completes.
/// </summary>
public class TaskBubble : Bubble
{
	public enum e_TaskBubbleState
	{
		Idle,
		Activated,
	}

	static private readonly string prefabPath = "Prefabs/UI/Windows/TaskBubbles/TaskBubble";

	private Action onActivateComplete;

	public e_TaskBubbleState TaskBubbleState { get; private set; }

	/// <summary>
	/// A bubble for the task under the parent; null without a task or a prefab.
	/// </summary>
	public static TaskBubble Create(EventDelegate clickCallback, Transform parent, Task task)
	{
		if (task == null)
		{
			gtLogger.LogError("Task bubble needs a task definition");
			return null;
		}

		TaskBubble bubblePrefab = (TaskBubble)Resources.Load(prefabPath, typeof(TaskBubble));
		if (!bubblePrefab)
		{
			gtLogger.LogError(string.Format("Unable to load Task bubble prefab ({0})", prefabPath));
			return null;
		}

		TaskBubble result = GameObject.Instantiate(bubblePrefab) as TaskBubble;
		result.transform.SetParent(parent);
		result.transform.localScale = Vector3.one;
		result.transform.localPosition = Vector3.zero;
		result.Init(clickCallback, task);
		return result;
	}

	public override void Init(EventDelegate clickCallback, Task task)
	{
		base.Init(clickCallback, task);
		TaskBubbleState = e_TaskBubbleState.Idle;
	}

	/// <summary>
	/// Called once the bubble has become active.
	/// </summary>
	public void AddOnActivateCompleteDelegate(Action callback)
	{
		onActivateComplete += callback;
	}

	/// <summary>
	/// Turns the bubble from idle to active, so that taps progress its task.
	/// </summary>
	public void Activate()
	{
		if (TaskBubbleState != e_TaskBubbleState.Activated)
		{
			TaskBubbleState = e_TaskBubbleState.Activated;
			if (onActivateComplete != null)
			{
				onActivateComplete();
			}
		}
	}

	/// <summary>
	/// Hides the bubble, as AddTaskBubble does, also when it was never opened (a task restored on
	/// its cooldown); false when it was not open.
	/// </summary>
	public override bool Close()
	{
		bool closed = base.Close();
		TaskBubbleState = e_TaskBubbleState.Idle;
		gameObject.SetActive(false);
		return closed;
	}
}
