/*
 * Abstract base for clickable bubble windows tied to a task. Init wires an optional persistent
 * click handler and stores the task, and Start calls Init with nulls if nobody did. CompleteTask
 * flags completion and closes the bubble.
 */
using UnityEngine;
using pellaNo.GameSystems;
using pellaNo.Manager;

public abstract class Bubble : Window
{
    [SerializeField]
    protected UIButton button;

    protected Bubble() { }

    public override bool Open()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        return base.Open();
    }

    public override bool Close()
    {
        if (base.Close())
        {
            // The flag is cleared after a successful close, so once CompleteTask has closed the
            // bubble, IsTaskComplete reads false again.
            IsTaskComplete = false;
            return true;
        }
        return false;
    }

    public virtual void Init(EventDelegate clickCallback, pellaNo.GameSystems.Task task)
    {
        if (clickCallback != null)
        {
            EventDelegate.Add(button.onClick, clickCallback, false);
        }
        IsInitialized = true;
        Task = task;
    }

    public bool IsTaskComplete { get; protected set; }
    public Task Task { get; private set; }

    protected override void Start()
    {
        base.Start();
        if (!IsInitialized)
        {
            Init(null, null);
        }
    }

    public virtual void UpdateProgress()
    {
        if (!IsTaskComplete)
        {
            // A save is requested only while the task is incomplete.
            gtGameManager.instance.MarkForSave(false);
        }
    }

    public virtual void CompleteTask()
    {
        if (!IsTaskComplete)
        {
            IsTaskComplete = true;
            Close();
        }
    }

    protected virtual void OnClick()
    {

    }
}
