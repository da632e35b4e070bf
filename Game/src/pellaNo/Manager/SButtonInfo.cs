/*
 * Holds the state of one on-screen button and switches it between a normal (up) look and a pressed
 * (down) look. There are two display modes: when objectIsButton is set, primaryObject and
 * secondaryObject are shown or hidden as whole objects, with the secondary object as the pressed
 * look; otherwise up and down are passed to primaryObject.ShowSprite/HideSprite. TouchDown and
 * TouchUp choose the look through EnableDownState and EnableNormalState, and Toggle buttons flip
 * isOn on TouchUp. CompareButtons matches a touched GameObject against the visible entries of
 * buttonObjects.
 */
using pellaNo.Objects;
using System;
using UnityEngine;

namespace pellaNo.Manager
{  
    public class SButtonInfo
    {
        public gtSceneObject            primaryObject;
        public gtSceneObject            secondaryObject;

        /// <summary>
        /// Used only when objectIsButton is false, as the sprite values for the normal and pressed
        /// looks on primaryObject.
        /// </summary>
        public int                      up;
        public int                      down;

        /// <summary>
        /// Changed only by TouchUp on Toggle buttons; true shows the normal look and false shows
        /// the pressed look.
        /// </summary>
        public bool                     isOn;
        public string                   offCmdList;
        public gtEventHandler.CallbackFunction offCallback;
        public gtEventHandler.CallbackFunction callback;
        public string                   cmdList;

        /// <summary>
        /// Read up to the first null entry; every loop over it stops there, so entries after a gap
        /// are never shown, hidden or matched.
        /// </summary>
        public ButtonSceneObject[]      buttonObjects;
        public System.Object            pUserData;

        public EButtonSoundType         soundType;
        public int                      soundUp;
        public int                      soundDown;
        public int                      soundActivate;

        public bool                     objectIsButton;
        public bool                     isEnabled;
        public bool                     underTouch;
        /// <summary>
        /// When set, secondaryObject is never touched, and TouchDown/TouchUp do nothing for
        /// non-toggle buttons.
        /// </summary>
        public bool                     hasSingleState;
        public EButtonType              buttonType;
        public int                      UID;

        public void ShowButton()
        {
            if (buttonObjects != null)
            {
                for (int i = 0; i < buttonObjects.Length; ++i)
                {
                    if (buttonObjects[i] == null)
                        break;

                    buttonObjects[i].IsVisible      = true;
                    buttonObjects[i].IsTouchable    = true;
                }
            }   

            // The pressed-look object is hidden so the button starts in its normal state; the
            // inequality check keeps a button whose two objects are the same from hiding what was
            // just made visible.
            if (objectIsButton)
            {
                primaryObject.IsVisible = true;

                if (!hasSingleState && secondaryObject != primaryObject)
                    secondaryObject.IsVisible = false;
            }
            else
            {
                // Sprite mode: show the normal sprite and hide the pressed one.
                primaryObject.ShowSprite(up);
                primaryObject.HideSprite(down);
            }
        }

        public void HideButton()
        {
            if (buttonObjects != null)
            {
                for (int i = 0; i < buttonObjects.Length; ++i)
                {
                    if (buttonObjects[i] == null)
                        break;

                    buttonObjects[i].IsVisible      = false;
                    buttonObjects[i].IsTouchable    = false;
                }
            }

            if (objectIsButton)
            {
                primaryObject.IsVisible = false;

                if (!hasSingleState && secondaryObject != primaryObject)
                    secondaryObject.IsVisible = false;
            }
            else
            {
                // Only the two sprites are hidden here; primaryObject's own IsVisible flag is left
                // as it was.
                primaryObject.HideSprite(up);
                primaryObject.HideSprite(down);
            }
        }

        public void EnableDownState(bool state)
        {
            if (objectIsButton)
            {
                // A single-state button has no separate pressed object, so there is nothing to
                // switch.
                if (!hasSingleState)
                    secondaryObject.IsVisible = state;
            }
            else
            {
                if (state)
                    primaryObject.ShowSprite(down);
                else
                    primaryObject.HideSprite(down);
            }
        }

        public void EnableNormalState(bool state)
        {
            if (objectIsButton)
                primaryObject.IsVisible = state;
            else
            {
                if (state)
                    primaryObject.ShowSprite(up);
                else
                    primaryObject.HideSprite(up);
            }
        }

        /// <summary>
        /// Managed a general touch of a button. Does not check whether the button was touched and is in
        /// an intermediary state between TouchDown and TouchUp. No filtering happening.       
        /// </summary>
        /// <seealso cref="CompareButtons"/>
        public void TouchDown()
        {
            // Toggle buttons change their look only on TouchUp, so nothing happens on the way
            // down.
            if (buttonType == EButtonType.Toggle)
            {

            }
            else
            {
                if (hasSingleState)
                {

                }
                else
                {
                    // Swaps to the pressed look; TouchUp swaps back.
                    EnableDownState(true);
                    EnableNormalState(false);
                }
            }
        }

        /// <summary>
        /// Manages a general touch of a button. Does not check whether the button was touched and is in
        /// an intermediary state between TouchDown and TouchUp. No filtering happening.       
        /// </summary>
        /// <seealso cref="CompareButtons"/>
        public void TouchUp(bool ignoreChange = false)
        {
            if (buttonType == EButtonType.Toggle)
            {
                // Passing ignoreChange re-applies the look for the current isOn without flipping
                // it, for example after isOn was set directly.
                if (!ignoreChange)
                    isOn = !isOn;

                // Trace: isOn false, TouchUp flips it to true and the normal look shows; the next
                // TouchUp flips it to false and the pressed look shows.
                if (isOn)
                {
                    EnableDownState(false);
                    EnableNormalState(true);
                }
                else
                {
                    EnableDownState(true);
                    EnableNormalState(false);
                }
            }
            else
            {
                if (hasSingleState)
                {

                }
                else
                {
                    EnableDownState(false);
                    EnableNormalState(true);
                }
            }
        }

        public bool CompareButtons(GameObject gObject)
        {
            if (buttonObjects == null)
                return false;

            for (int i = 0; i < buttonObjects.Length; ++i)
            {
                if (buttonObjects[i] == null)
                    break;

                // A matching object whose sprite is not visible is skipped, so it does not count
                // as a touch.
                if (gObject == buttonObjects[i].gameObject && buttonObjects[i].IsSpriteVisible())
                    return true;
            }

            return false;
        }
    }
}
