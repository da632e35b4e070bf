/*
 * Holds the shared state for a dialogue window attached to a scene object, leaving the actual UI
 * to subclasses through its virtual hooks. Start records the current scene name and the object's
 * name, which the Id properties hash on every read to identify the location and anchor.
 * CreateDialogueWindow builds a "Hud" canvas under this object and instantiates the window prefab
 * inside it. Option clicks go through DialogueOptionSelected to DialogueDataManager, and the
 * result leads to RefreshUI, LastDialogueOptionSelected or CannotAffordOption. RefreshUI stores
 * the new active node and then calls SetCurrentWindow(null), which subclasses override to rebuild
 * the display.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pellaNo.Objects;
using pellaNo.UI;
using pellaNo.Manager;
using AppProtos;

namespace pellaNo.GameSystems
{
	public class BaseDialogueWindow : gtBehaviour
	{
        public class Option
        {
            private string text = string.Empty;
            public string Text
            {
                // Placeholders are filled in on every read, so the text reflects the variable
                // table at the moment it is shown rather than when it was set.
                get { return gtVariableTable.FillInString(text); }
                set { this.text = value; }
            }

            public gtEventHandler.CallbackFunction Callback;
            public object CallbackData;
        }

        /// <summary>
        /// A dialogue window is made up of pages that go in a set order.
        /// The last page might present the player with some options they can choose.
        /// </summary>
        public class Window
        {
            public List<string> Pages
            {
                get { return this.pages; }
            }

            public List<Option> Options
            {
                get { return this.options; }
            }

            /// <summary>
            /// Advances before reading, so the first call returns the second page; the index is
            /// never reset, and past the end the last page keeps being returned.
            /// </summary>
            public string NextPage()
            { 
				currentPage++;
                return GetCurrentPage();
            }

            public string GetCurrentPage()
            {
                if(pages.Count == 0)
                {
                    return string.Empty;
                }

                if (currentPage >= pages.Count)
                {
                    return pages[pages.Count - 1];
                }

                return gtVariableTable.FillInString(pages[currentPage]);
            }

            public bool OnLastPage()
            {
                // With no pages, this is 0 >= -1, which is true, so an empty window counts as
                // already on its last page.
                return currentPage >= (pages.Count - 1);
            }

			private int currentPage = 0;
            /// <summary>
            /// Pages and options are filled through the Pages and Options getters, which hand out
            /// these same lists.
            /// </summary>
            private List<string> pages = new List<string>();
            private List<Option> options = new List<Option>();
        }

        
        public gtCanvas DialogueWindowCanvas
        {
            get { return canvas; }
        }

        public int LocationId
        {
            get { return gtHelpers.Hash(locationName); }
        }

        public int EntityId
        {
            get { return gtHelpers.Hash(entityName); }
        }

        public int AnchorId
        {
            get { return gtHelpers.Hash(anchorName); }
        }

        public Window CurrentWindow
        {
            get { return currentWindow; }
            set { currentWindow = value; }
        }

        public string LocationName
        {
            get { return locationName; }
            set { locationName = value; }
        }

        public string EntityName
        {
            get { return entityName; }
            set { entityName = value; }
        }

        public string AnchorName
        {
            get { return anchorName; }
            set { anchorName = value; }
        }

        public DialogueNodeData ActiveDialogueNode
        {
            get { return this.activeDialogueNode; }
            set { this.activeDialogueNode = value; }
        }

        public void Start()
        {
            locationName = gtGameManager.currentLocation.SceneName;
            // Drops one leading underscore, so an object named "_Shop" gets the anchor "Shop"; an
            // empty name is left empty because of the length check.
            anchorName = ((name.Length > 0) && (name[0] == '_')) ? name.Substring(1) : name;
            entityName = string.Empty;
        }

        public virtual T CreateDialogueWindow<T>(T prefab) where T : gtUIObject
        {
            canvas = gtCanvas.CreateUICanvas();
            canvas.transform.SetParent(transform);
            canvas.transform.localPosition = new Vector2(0f, 0f);
            canvas.canvas.sortingLayerName = "Hud";
            var window = GameObject.Instantiate(prefab);
            // The instance's Start is called directly, before the instance is reparented under the
            // canvas.
            window.Start();
            window.transform.SetParent(canvas.transform);
            return window;
        }


        //This controls refreshing the Windows if data should change on this window

        public virtual void RefreshUI(DialogueNodeData dialogueNode)
        {
			// Passing null, or the node that is already active, changes nothing, so repeated
			// refreshes with the same node do not rebuild the window.
			if(dialogueNode == null || (this.activeDialogueNode == dialogueNode))
			{
				return;
			}
			this.activeDialogueNode = dialogueNode;

            SetCurrentWindow(null);
        }

        //These are callbacks from the buttons;

        public virtual void DialogueOptionSelected(gtEvent e)
        {
            // The button event is expected to carry a DialogueOptionData as its user data; any
            // other type makes this cast throw.
            var selectedOption = (DialogueOptionData)e.UserData;
            DialogueNodeData nextNode = null;
            bool gaveOption = false;

            // If no DialogueDataManager exists, gaveOption stays false and the choice is handled
            // the same way as an option the player cannot afford.
            if (gtSingleton<DialogueDataManager>.Exists())
            {
                gaveOption = gtSingleton<DialogueDataManager>.Instance.DialogueOptionSelected(selectedOption, out nextNode);
            }

            if (gaveOption)
            {
                // A null next node after a successful choice means the conversation has ended.
                if (nextNode == null)
                {
                    LastDialogueOptionSelected();
                }
                else
                {
					RefreshUI(nextNode);
                }
            }
            else
            {
                CannotAffordOption(selectedOption);
            }
        }

        public virtual void AutoOpen()
        {
            
        }

        public virtual void SetCurrentWindow(Window window)
        {
            this.currentWindow = window;
        }

        public virtual void CannotAffordOption(DialogueOptionData optionData)
		{

		}

        public virtual void LastDialogueOptionSelected()
        {
        }

        private gtCanvas canvas;
        private Window currentWindow;
        private string locationName;
        private string entityName;
        private string anchorName;
        private DialogueNodeData activeDialogueNode;
    }
}
