/*
 * Base for UI objects whose interaction belongs to a Task: subclasses supply ShowTask and
 * HideTask, the Task is held through SetTaskReference, and CreateObject clones a template, names
 * it and runs Start so the clone is initialised before it is returned. OnDestroy drops the Task
 * reference before the base cleanup runs.
 */
using System;
using UnityEngine;

using pellaNo.GameSystems;

namespace pellaNo.UI
{
    /// <summary>
    /// Task UI Object
    /// - Inherited from UI Object
    /// - Any object that has interaction tied to a Task.
    /// </summary>
    [Serializable]
    public abstract class TaskUIObject : gtUIObject
    {
        #region Member Variables (Protected)
        public abstract void HideTask();
        public abstract void ShowTask();
        protected Task task;
        #endregion

        #region Functions (Public Static)
        public static T CreateObject<T>(UnityEngine.Object taskObj, string name = "task_object")
			where T : TaskUIObject
        {
            // The cast throws InvalidCastException when taskObj is not itself a T, for example
            // when a GameObject is passed.
            T newObj = (T)UnityEngine.Object.Instantiate(taskObj);
            newObj.name = name;
            newObj.Start();
            return newObj;
        }
        #endregion

        #region Functions (Public)
        public virtual void SetTaskReference(Task task)
        {
            this.task = task;
        }

        // Overrides
        public void OnDestroy()
        {
            task = null;
            base.OnDestroy();
        }
        #endregion
    }
}
