/*
 * Abstract base for components that offer location choices from a NavigationButton; subclasses set
 * up, open and close the choices, check for projects and remove option buttons.
 */
using pellaNo.Objects;
using pellaNo.Rendering;
using AppProtos;
using UnityEngine;

namespace pellaNo.GameSystems
{
    [RequireComponent(typeof(NavigationButton))]
    public abstract class NavButtonOptions : MonoBehaviour
    {
        public bool IgnoreCosts = false;

        protected NavigationButton navButton;
        protected bool isShowingOptions;

        public abstract void SetupLocationChoices();
        public abstract void OpenLocationChoices();
        public abstract int CheckLocationForProject();
        public abstract void CloseLocationChoices(gtEvent pEvent);
        public abstract void RemoveOptionButton(gtTweenEvent pEvent);

        protected NavButtonOptions()
        {
        }


        public void Awake()
        {
            // RequireComponent guarantees the NavigationButton exists, so the cached reference is
            // set for subclasses once Awake runs.
            navButton = this.gameObject.GetComponent<NavigationButton>();
        }

    }
}
