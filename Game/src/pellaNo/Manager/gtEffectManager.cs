/*
 * Keeps a static registry of touchable buttons and drives their pressed and released looks and
 * their actions. A button can be built from scene objects, from sprites of a FlashScene, or from a
 * scene asset description. The MakeButton family checks its input and builds an SButtonInfo
 * through CreateButton, CreateObjectButton or CreateSpriteButton, then sets callbacks,
 * command-list names and the first visible state before adding it to m_buttons. Touch events
 * registered on the objects reach the down handlers, which store the first enabled matching button
 * in m_activeButton; the up and off handlers restore the look, may run HandleButton, and clear it,
 * so only one press is tracked at a time. Destroy events drop matching entries, and
 * CheckButtonTouch picks the topmost button under a touch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using pellaNo.Objects;
using pellaNo.Rendering;

namespace pellaNo.Manager
{
    /// <summary>
    /// Every member is static, so the button list, the active press and the command-list callback
    /// are shared by all scenes in the process.
    /// </summary>
    public static class gtEffectManager
    {
        /// <summary>
        /// The Make methods that take explicit sprites or objects compare m_buttons.Count with this
        /// value before registering and log a warning instead of adding when it is reached.
        /// </summary>
        public static readonly int kMaxButtons = 512;
        public static readonly int kMaxCustomButtons = 16;
        /// <summary>
        /// Passed as the count argument of GetSprites when the up and down sprites of a button are
        /// collected.
        /// </summary>
        public static readonly int kMaxSpritesPerButton = 4;

        /// <summary>
        /// Called by HandleButton with either cmdList or offCmdList, depending on the button's isOn
        /// state.
        /// </summary>
        public delegate void CommandListMethod(string commandListName);

        /// <summary>
        /// Registered buttons. Lookups are linear scans by UID or by the pair (primaryObject, up),
        /// and most stop at the first match.
        /// </summary>
        static List<SButtonInfo> m_buttons = new List<SButtonInfo>();
		/// <summary>
		/// The button under a press in progress. The down handlers set it only while it is null,
		/// and the up, off, disable and remove paths clear it, so a second touch cannot start while
		/// one is held.
		/// </summary>
		static SButtonInfo m_activeButton = null;

        /// <summary>
        /// The halo instance that AddTextHalo feeds and Update advances and draws.
        /// </summary>
        static TextHalo m_textHaloManager = new TextHalo();

        /// <summary>
        /// Stays null until SetCommandListCallback is called; while it is null, HandleButton skips
        /// command lists and runs only the delegate callbacks.
        /// </summary>
        static CommandListMethod m_cmdCallback = null;

        /// <summary>
        /// Replaces any earlier callback. Passing null turns command-list execution off for every
        /// button.
        /// </summary>
        public static void SetCommandListCallback(CommandListMethod cb) {
            m_cmdCallback = cb;
        }

        /// <summary>
        /// Builds, but does not register, a sprite button whose sprites each get a child
        /// ButtonSceneObject on sceneObject that carries the touch callbacks. It returns null when
        /// the first up sprite is missing or an equal button is already registered. The isTab
        /// argument is not read here. upStateSprites must be non-null and hold at least one slot,
        /// because slot 0 is read first.
        /// </summary>
        public static SButtonInfo CreateButton(
            gtSceneObject sceneObject,
            LocalSprite[] upStateSprites, LocalSprite[] downStateSprites,
            int up, int down, int UID,
            bool isTab, object pUserData)
        {
            SButtonInfo buttonInfo = new SButtonInfo();
            buttonInfo.buttonType = EButtonType.BL2D;
            buttonInfo.primaryObject = sceneObject;
            buttonInfo.secondaryObject = null;
            buttonInfo.up = up;
            buttonInfo.down = down;
            buttonInfo.callback = null;
            buttonInfo.isEnabled = true;
            buttonInfo.objectIsButton = false;
            buttonInfo.UID = UID;
            buttonInfo.pUserData = pUserData;
            buttonInfo.soundUp = 0;
            buttonInfo.soundDown = 0;
            buttonInfo.isOn = true;

            if(upStateSprites[0] == null)
            {
                gtLogger.LogWarning("managers", "No sprites found");
                return null;
            }

            // Normalises a single-state button before the duplicate check, so comparisons see the
            // final values. For example up=0, down=42 becomes up=42, down=0, single state. With
            // up=42, down=0 the ids stay as they are and only the flag is set.
            if(buttonInfo.up == 0)
            {
                buttonInfo.up = buttonInfo.down;
                buttonInfo.down = 0;
                buttonInfo.hasSingleState = true;
            }
            else if(buttonInfo.down == 0)
            {
                buttonInfo.hasSingleState = true;
            }

            // CompareButton matches on type, scene object, up, down and objectIsButton, so the
            // same sprites on the same scene are rejected even when the UID differs.
            for(int i = 0; i < m_buttons.Count; i++)
            {
                if(CompareButton(m_buttons[i], buttonInfo))
                {
                    gtLogger.LogWarning("managers", "Duplicate button found");
                    return null;
                }
            }

            // The array is as long as the input, but filling stops at the first null sprite. The
            // remaining slots stay null, and every loop over buttonObjects treats a null as the
            // end.
            buttonInfo.buttonObjects = new ButtonSceneObject[upStateSprites.Length];
            for(int i = 0; i < upStateSprites.Length; i++)
            {
                if(upStateSprites[i] == null)
                {
                    break;
                }

                LocalSprite upSprite = upStateSprites[i];
                LocalSprite downSprite = null;
                // Down sprites are paired with up sprites by index. A null, missing or shorter
                // down array leaves that slot without a down sprite.
                if(downStateSprites != null && i < downStateSprites.Length)
                {
                    downSprite = downStateSprites[i];
                }

                upSprite.isButton = true;
                if(downSprite != null)
                {
                    downSprite.isButton = true;
                }

                // A zero size is filled from the real size with an int cast, which truncates, so a
                // realWidth of 31.7 gives 31.
                if(upSprite.sprite.spriteWidth == 0)
                {
                    upSprite.sprite.spriteWidth = (int)upSprite.realWidth;
                }

                if(upSprite.sprite.spriteHeight == 0)
                {
                    upSprite.sprite.spriteHeight = (int)upSprite.realHeight;
                }

                // Only the first matching suffix kind in the order _normal, _up, _down is removed,
                // every occurrence of it, and then "btn_" is put in front. For example "play_up"
                // becomes "play" and then "btn_play".
                string name = upSprite.name;
                if (name.Contains("_normal"))
                    name = name.Replace("_normal", string.Empty);
                else if (name.Contains("_up"))
                    name = name.Replace("_up", string.Empty);
                else if (name.Contains("_down"))
                    name = name.Replace("_down", string.Empty);

                name = string.Format("{0}_{1}", "btn", name);

                // The UID comes from the first sprite's derived name. Later iterations keep it,
                // because it is no longer zero unless the hash itself returned zero.
                if (buttonInfo.UID == 0)
                    buttonInfo.UID = gtHelpers.Hash(name);

                // Each child is parented to the scene object, and its bounds are built after both
                // sprites and the parent are set.
                buttonInfo.buttonObjects[i] =
                    gtSceneObject.CreateSceneObject<ButtonSceneObject>(name, true);
                buttonInfo.buttonObjects[i].IsVisible = true;
                buttonInfo.buttonObjects[i].IsTouchable = true;
                buttonInfo.buttonObjects[i].UpStateSprite = upSprite;
                buttonInfo.buttonObjects[i].DownStateSprite = downSprite;
                sceneObject.AddChild(buttonInfo.buttonObjects[i]);

                buttonInfo.buttonObjects[i].CreateButtonBounds();

				// set the initial sorting layer
				buttonInfo.buttonObjects[i].SortingLayer = sceneObject.SortingLayer;
				// The child takes the scene's sorting layer and sits one order above it, so a
				// scene at order 5 gives children at order 6.
				buttonInfo.buttonObjects[i].SetSortingLayer(sceneObject.SortingLayerName);
				buttonInfo.buttonObjects[i].SetSortingOrder(sceneObject.LayerSortingOrder + 1);

                // All four handlers go on the child. OnTouchDownButton later removes and re-adds
                // the Up and Off pair, and ClearActiveButtonCB removes that pair when a press
                // ends.
                buttonInfo.buttonObjects[i].AddCallback(ETouchEvent_Type.Down, OnTouchDownButton, pUserData);
                buttonInfo.buttonObjects[i].AddCallback(ETouchEvent_Type.Up, OnTouchUpButton, buttonInfo.pUserData);
                buttonInfo.buttonObjects[i].AddCallback(ETouchEvent_Type.Off, OnTouchOff, buttonInfo.pUserData);
                buttonInfo.buttonObjects[i].AddCallback(EObjectEvent_Type.Destroyed, OnObjectDestroyed);
            }
            return buttonInfo;
        }

        /// <summary>
        /// Builds, but does not register, a button whose two states are two scene objects shown and
        /// hidden in turn, not sprites. up and down are set to -1 instead of sprite ids. A zero UID
        /// is refused because these buttons are found by UID, both in DisableButton(hash) and when
        /// OnObjectDestroyed removes them. No duplicate check is made here.
        /// </summary>
        public static SButtonInfo CreateObjectButton(
            gtSceneObject upStateObject, gtSceneObject downStateObject,
            int UID, object pUserData)
        {
            if (UID == 0) {
                gtLogger.LogWarning("managers", "Object buttons require a Unique ID");
                return null;
            }

            SButtonInfo buttonInfo = new SButtonInfo();
            buttonInfo.buttonType = EButtonType.BL2D;
            buttonInfo.primaryObject = upStateObject;
            buttonInfo.secondaryObject = downStateObject;
            buttonInfo.up = -1;
            buttonInfo.down = -1;
            buttonInfo.callback = null;
            buttonInfo.isEnabled = true;
            buttonInfo.objectIsButton = true;
            buttonInfo.UID = UID;
            buttonInfo.pUserData = pUserData;
            buttonInfo.soundUp = 0;
            buttonInfo.soundDown = 0;
            buttonInfo.objectIsButton = true;
            buttonInfo.hasSingleState = false;
            buttonInfo.isOn = true;

            // Without a down object the button has one state. Otherwise the down object also
            // listens for release and destruction, because it is the visible one while the button
            // is pressed.
            if (buttonInfo.secondaryObject == null)
            {
                buttonInfo.hasSingleState = true;
            }
            else
            {
                buttonInfo.secondaryObject.AddCallback(
                    ETouchEvent_Type.Up, OnTouchUpButton, pUserData);
                buttonInfo.secondaryObject.AddCallback(
                    EObjectEvent_Type.Destroyed, OnObjectDestroyed);
            }

            // The up object listens for press, release, drag-off and destruction, so a press can
            // start only on it or, through the handlers' target tests, on the down object.
            buttonInfo.primaryObject.AddCallback(ETouchEvent_Type.Up, OnTouchUpButton, pUserData);
            buttonInfo.primaryObject.AddCallback(ETouchEvent_Type.Off, OnTouchOff, pUserData);
            buttonInfo.primaryObject.AddCallback(ETouchEvent_Type.Down, OnTouchDownButton, pUserData);
            buttonInfo.primaryObject.AddCallback(EObjectEvent_Type.Destroyed, OnObjectDestroyed);

            return buttonInfo;
        }

        /// <summary>
        /// Builds, but does not register, a sprite button that creates no child objects:
        /// buttonObjects stays null, and touch handling goes through sprite events raised by the
        /// scene object itself. It returns null when no sprites are found or an equal button is
        /// already registered.
        /// </summary>
        public static SButtonInfo CreateSpriteButton(
            gtSceneObject sceneObject, int up, int down, int UID, object pUserData)
        {
            SButtonInfo buttonInfo = new SButtonInfo();
            buttonInfo.buttonType = EButtonType.BL2D;
            buttonInfo.primaryObject = sceneObject;
            buttonInfo.secondaryObject = null;
            buttonInfo.up = up;
            buttonInfo.down = down;
            buttonInfo.callback = null;
            buttonInfo.isEnabled = true;
            buttonInfo.objectIsButton = false;
            buttonInfo.UID = UID;
            buttonInfo.pUserData = pUserData;
            buttonInfo.soundUp = 0;
            buttonInfo.soundDown = 0;
            buttonInfo.isOn = true;

            LocalSprite[] upStateSprites = null;
            LocalSprite[] downStateSprites = null;
            // Same normalisation as CreateButton. When up is 0, the down sprites are read as the
            // single state and down is set to 0. When only down is 0, the button is single state
            // and down stays 0.
            if (up != 0)
            {
                upStateSprites = sceneObject.GetSprites(up, kMaxSpritesPerButton);
                if (down != 0)
                {
                    downStateSprites = sceneObject.GetSprites(down, kMaxSpritesPerButton);
                }
                else
                {
                    buttonInfo.hasSingleState = true;
                }
            }
            else
            {
                upStateSprites = sceneObject.GetSprites(down, kMaxSpritesPerButton);
                buttonInfo.up = down;
                buttonInfo.down = 0;
                buttonInfo.hasSingleState = true;
            }

            // GetSprites must return a non-null array with at least one slot, because slot 0 is
            // read directly.
            if(upStateSprites[0] == null)
            {
                gtLogger.LogWarning("managers", "No sprites found");
                return null;
            }

            for (int i = 0; i < m_buttons.Count; i++)
            {
                if (CompareButton(m_buttons[i], buttonInfo))
                {
                    gtLogger.LogWarning("managers", "Duplicate button found");
                    return null;
                }
            }

            // Marks the found sprites as button sprites and stops at the first null up sprite. The
            // down array is indexed with the same i, so when it exists it must be at least as long
            // as the run of up sprites read.
            for(int i = 0; i < upStateSprites.Length; i++)
            {
                if(upStateSprites[i] == null)
                {
                    break;
                }

                upStateSprites[i].isButton = true;
                if(downStateSprites != null
                        && downStateSprites[i] != null)
                {
                    downStateSprites[i].isButton = true;
                }
            }

            // The name is derived as in CreateButton, but here it is used only to make a UID when
            // none was given.
            string name = upStateSprites[0].name;
            if (name.Contains("_normal"))
                name = name.Replace("_normal", string.Empty);
            else if (name.Contains("_up"))
                name = name.Replace("_up", string.Empty);
            else if (name.Contains("_down"))
                name = name.Replace("_down", string.Empty);

            name = string.Format("{0}_{1}", "btn", name);
            if (buttonInfo.UID == 0)
                buttonInfo.UID = gtHelpers.Hash(name);

            // Sprite-level touch events on the scene object feed OnSpriteTouchDown and
            // OnSpriteTouchUp, which tell buttons apart by the touched sprite id.
            buttonInfo.primaryObject.AddCallback(
                ESpriteEvent_Type.TouchDown, OnSpriteTouchDown, pUserData);
            buttonInfo.primaryObject.AddCallback(
                ESpriteEvent_Type.TouchUp, OnSpriteTouchUp, buttonInfo.pUserData);
            buttonInfo.primaryObject.AddCallback(
                ESpriteEvent_Type.TouchOff, OnTouchOff, buttonInfo.pUserData);
            buttonInfo.primaryObject.AddCallback(
                EObjectEvent_Type.Destroyed, OnObjectDestroyed);

            return buttonInfo;

        }

        /// <summary>
        /// Two entries are equal when buttonType, primaryObject, up, down and objectIsButton all
        /// match. UID, secondaryObject and callbacks are ignored.
        /// </summary>
        static bool CompareButton(SButtonInfo a, SButtonInfo b)
        {
            if (a.buttonType != b.buttonType)
            {
                return false;
            }

            if (a.primaryObject != b.primaryObject)
            {
                return false;
            }

            if (a.up != b.up)
            {
                return false;
            }

            if (a.down != b.down)
            {
                return false;
            }

            if (a.objectIsButton != b.objectIsButton)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes only the Up and Off handlers from the active button's child objects and keeps
        /// Down and Destroyed, so the next press can still start. Buttons with no child objects are
        /// left untouched. It does not clear m_activeButton; every caller sets it to null
        /// afterwards.
        /// </summary>
        static void ClearActiveButtonCB()
        {
            if(m_activeButton == null)
            {
                return;
            }

            if(m_activeButton.buttonObjects != null)
            {
                for(int i = 0; i < m_activeButton.buttonObjects.Length; i++)
                {
                    if(m_activeButton.buttonObjects[i] == null)
                    {
                        break;
                    }

                    m_activeButton.buttonObjects[i].RemoveCallbacks(
                        ETouchEvent_Type.Up, OnTouchUpButton);
                    m_activeButton.buttonObjects[i].RemoveCallbacks(
                        ETouchEvent_Type.Off, OnTouchOff);
                }
            }
        }

        /// <summary>
        /// Create an Object (<see cref="ButtonSceneObject"/>) based button.
        /// </summary>
        /// <param name="upState">Normal state <see cref="GameObject"/> or <see cref="gtSceneObject"/></param>
        /// <param name="downState">Down state <see cref="GameObject"/> or <see cref="gtSceneObject"/></param>
        /// <param name="UID">A unique ID that identifies the button</param>
        /// <param name="pUserData">User data that will be sent with the <see cref="gtEvent"/>,
        /// Event processing only, not used internally by the button code.</param>
        /// <param name="cmdList">A commandlist file to be executed when the button is pressed</param>
        public static void MakeButton(
            gtSceneObject upState,
            gtSceneObject downState,
            gtEventHandler.CallbackFunction buttonCallback,
            int UID,
            object pUserData = null,
            string cmdList = "")
        {
            // The count is compared for equality, so the cap works as long as registration only
            // ever goes through methods that check it.
            if (m_buttons.Count == kMaxButtons)
            {
                gtLogger.LogWarning("managers", "Too many active buttons");
                return;
            }

            // Checked here as well as in CreateObjectButton, so a null upState returns before it
            // is dereferenced.
            if(upState == null || UID == 0)
            {
                gtLogger.LogWarning("managers", "Failed to create object button");
                return;
            }

            // Both objects are made touchable before the button is built, so either one can
            // receive the touch events registered on it.
            upState.IsTouchable = true;
            if (downState != null)
            {
                downState.IsTouchable = true;
            }

            SButtonInfo buttonInfo = CreateObjectButton(upState, downState, UID, pUserData);
            if (buttonInfo == null)
            {
                return;
            }

            buttonInfo.callback = buttonCallback;
            buttonInfo.cmdList = cmdList;

            // A two-state button starts showing only its up object. hasSingleState false means
            // downState was non-null.
            if (!buttonInfo.hasSingleState)
            {
                downState.IsVisible = false;
            }

            upState.IsVisible = true;
            m_buttons.Add(buttonInfo);
        }

        /// <summary>
        /// Returns the sprite of the first registered button whose up id equals name, read from
        /// that button's primary object. A zero id never matches because of the up != 0 test.
        /// </summary>
        public static LocalSprite GetButonLocalSprite(int name)
		{
			for(int i = 0; i < m_buttons.Count; i++)
			{
				if(m_buttons[i].up != 0 && name == m_buttons[i].up)
				{
					return m_buttons[i].primaryObject.GetSprite(name);
				}
			}

			return null;
		}

        /// <summary>
        /// Checks the (name) prefix of a sprite object and extracts the _normal,_up,_down button states.
        /// </summary>
        public static string GetSpriteButtonStates(FlashScene sceneObject,
            int spriteSelection, ref int normalSpriteName, ref int downSpriteName)
        {
            // The chosen name is classed as a down state (_down, _active or _on, tested first) or
            // as a normal state (_normal, _up, _inactive or _off). The partner name is then
            // searched for among all sprite names. Because both ids are ref, values passed in take
            // part in the tests below; with zeros passed in, only the names decide.
            string name = sceneObject._spriteNames[spriteSelection];
            if (name.Contains("_down") || name.Contains("_active") || name.Contains("_on"))
            {
                downSpriteName = gtHelpers.Hash(name);
            }
            else if (name.Contains("_normal") || name.Contains("_up")
                || name.Contains("_inactive") || name.Contains("_off"))
            {
                normalSpriteName = gtHelpers.Hash(name);
            }

            // For a down state the partner normal name is built by swapping the suffix. For
            // example "play_down" gives the candidates "play_normal" and "play_up", and the first
            // sprite name equal to either one sets normalSpriteName. _active maps to _inactive and
            // _on to _off, each with a single candidate.
            if (downSpriteName != 0)
            {
                string normalName = null;
                string normalName2 = null;
                if (name.Contains("_active"))
                    normalName = name.Replace("_active", "_inactive");
                else if (name.Contains("_on"))
                    normalName = name.Replace("_on", "_off");
                else
                {
                    normalName = name.Replace("_down", "_normal");
                    normalName2 = name.Replace("_down", "_up");
                }

                for (int i = 0; i < sceneObject._spriteNames.Length; i++)
                {
                    if (sceneObject._spriteNames[i] == normalName
                        || sceneObject._spriteNames[i] == normalName2)
                    {
                        normalSpriteName = gtHelpers.Hash(sceneObject._spriteNames[i]);
                        break;
                    }
                }
            }
            else if(normalSpriteName != 0)
            {
                string downName = null;
                if (name.Contains("_inactive"))
                    downName = name.Replace("_inactive", "_active");
                else if (name.Contains("_off"))
                    downName = name.Replace("_off", "_on");
                else if (name.Contains("_up"))
                    downName = name.Replace("_up", "_down");
                else
                    downName = name.Replace("_normal", "_down");

                for (int i = 0; i < sceneObject._spriteNames.Length; i++)
                {
                    if (sceneObject._spriteNames[i] == downName)
                    {
                        downSpriteName = gtHelpers.Hash(sceneObject._spriteNames[i]);
                        break;
                    }
                }
            }

            // A name with no known suffix, or a down sprite without a partner, falls back to using
            // the chosen sprite itself as the normal state.
            if (normalSpriteName == 0)
            {
                normalSpriteName = gtHelpers.Hash(name);
            }

            return name;
        }

        /// <summary>
        /// Create a <see cref="FlashScene"/> based button.
        /// </summary>
        /// <param name="up">The normal state sprite name</param>
        /// <param name="down">The down state sprite name</param>
        /// <param name="buttonCallback">The button callback</param>
        /// <param name="UID">A unique ID that identifies the button</param>
        /// <param name="isTab">Set to true is the button should act like a tab button. A
        /// tabview of all tab buttons in the scene will be created.</param>
        /// <param name="pUserData">User data that will be sent with the <see cref="gtEvent"/>,
        /// Event processing only, not used internally by the button code.</param>
        /// <param name="cmdList">A commandlist file to be executed when the button is pressed</param>
        public static void MakeButton(
            FlashScene sceneObject,
            int up,
            int down,
            gtEventHandler.CallbackFunction buttonCallback,
            int UID = 0,
            bool isTab = false,
            object pUserData = null,
            string cmdList = "")
        {
            // Registration is refused once the registry holds kMaxButtons entries.
            if (m_buttons.Count == kMaxButtons)
            {
                gtLogger.LogWarning("managers", "Too many active buttons");
                return;
            }

            // The scene must be touchable for its child button objects to receive touch events.
            sceneObject.IsTouchable = true;

            // The sprites are collected here only to check that something exists. CreateButton
            // receives the raw up and down ids and normalises them itself. When up is 0, the down
            // sprites are read and the down array stays null.
            LocalSprite[] upStateSprites = null;
            LocalSprite[] downStateSprites = null;
            if (up != 0)
            {
                upStateSprites = sceneObject.GetSprites(up, kMaxSpritesPerButton);
                if (down != 0)
                {
                    downStateSprites = sceneObject.GetSprites(down, kMaxSpritesPerButton);
                }
            }
            else
            {
                upStateSprites = sceneObject.GetSprites(down, kMaxSpritesPerButton);
            }

            if(upStateSprites[0] == null)
            {
                gtLogger.LogWarning("managers", "No sprites found");
                return;
            }

            // A null result means no sprites were found or an equal button exists, and
            // CreateButton has already logged which. Nothing is registered in that case.
            SButtonInfo buttonInfo = CreateButton(
                sceneObject, upStateSprites, downStateSprites, up, down, UID, isTab, pUserData);
            if(buttonInfo == null)
            {
                return;
            }

            buttonInfo.callback = buttonCallback;
            buttonInfo.cmdList = cmdList;
            buttonInfo.objectIsButton = false;

            // After normalisation, up always holds the visible id. A two-state button starts with
            // its down sprite hidden.
            if (!buttonInfo.hasSingleState)
            {
                sceneObject.HideSprite(buttonInfo.down);
            }

            sceneObject.ShowSprite(buttonInfo.up);
            m_buttons.Add(buttonInfo);
        }

        /// <summary>
        /// Registers a sprite button that has no child objects and reacts to sprite-level touch
        /// events on the scene. A failed build is logged as an error with the kBadHash code, not as
        /// a warning.
        /// </summary>
        public static void MakeSpriteButton(
            FlashScene sceneObject,
            int up, int down,
            gtEventHandler.CallbackFunction buttonCallback,
            int UID = 0, object pUserData = null, string cmdList = "")
        {
            if (m_buttons.Count == kMaxButtons)
            {
                gtLogger.LogWarning("managers", "Too many active buttons");
                return;
            }

            sceneObject.IsTouchable = true;

            SButtonInfo buttonInfo = CreateSpriteButton(
                sceneObject, up, down, UID, pUserData);
            if (buttonInfo == null)
            {
                gtLogger.LogError("managers", BlErrorCode.kBadHash, string.Empty);
                return;
            }

            buttonInfo.callback = buttonCallback;
            buttonInfo.cmdList = cmdList;
            buttonInfo.objectIsButton = false;

            if (!buttonInfo.hasSingleState)
            {
                sceneObject.HideSprite(buttonInfo.down);
            }

            sceneObject.ShowSprite(buttonInfo.up);
            m_buttons.Add(buttonInfo);
        }

        /// <summary>
        /// Registers a sprite button as a Toggle. Its isOn state chooses which command list and
        /// callback HandleButton runs, the on pair or the off pair, and isOn starts from the
        /// argument, which defaults to false.
        /// </summary>
        public static void MakeSpriteToggleButton(
            FlashScene sceneObject,
            int up, int down,
            bool isOn = false, int UID = 0,
            gtEventHandler.CallbackFunction onCallback = null,
            gtEventHandler.CallbackFunction offCallback = null,
            object pUserData = null, string cmdOnBufName = null, string cmdOffBufName = null)
        {
            if (m_buttons.Count == kMaxButtons)
            {
                gtLogger.LogWarning("managers", "Too many active buttons");
                return;
            }

            sceneObject.IsTouchable = true;

            SButtonInfo buttonInfo = CreateSpriteButton(
                sceneObject, up, down, UID, pUserData);
            if (buttonInfo == null)
            {
                return;
            }

            buttonInfo.buttonType = EButtonType.Toggle;
            buttonInfo.cmdList = cmdOnBufName;
            buttonInfo.offCmdList = cmdOffBufName;
            buttonInfo.callback = onCallback;
            buttonInfo.offCallback = offCallback;
            buttonInfo.isOn = isOn;

            // An on toggle starts showing its down state and an off toggle its normal state, so
            // the look matches isOn from the first frame.
            if(buttonInfo.isOn)
            {
                buttonInfo.EnableDownState(true);
                buttonInfo.EnableNormalState(false);
            }
            else
            {
                buttonInfo.EnableDownState(false);
                buttonInfo.EnableNormalState(true);
            }

            m_buttons.Add(buttonInfo);
        }

        /// <summary>
        /// Registers a sprite button as a Tab and hands it to the scene's tab list. On release,
        /// OnSpriteTouchUp asks the scene to switch tabs and runs the action only if SetActiveTab
        /// reports success.
        /// </summary>
        public static void MakeSpriteTabButton(
            FlashScene sceneObject,
            int up, int down,
            int UID = 0,
            gtEventHandler.CallbackFunction callback = null,
            object pUserData = null,
            string cmdBufName = null)
        {
            if (m_buttons.Count == kMaxButtons)
            {
                gtLogger.LogWarning("managers", "Too many active buttons");
                return;
            }

            sceneObject.IsTouchable = true;
            SButtonInfo buttonInfo = CreateSpriteButton(
                sceneObject, up, down, UID, pUserData);
            if (buttonInfo == null)
            {
                return;
            }

            buttonInfo.buttonType = EButtonType.Tab;
            buttonInfo.cmdList = cmdBufName;
            buttonInfo.callback = callback;

            // Tabs start in their normal state; only the scene's tab handling changes them
            // afterwards.
            buttonInfo.EnableDownState(false);
            buttonInfo.EnableNormalState(true);

            STabInfo tabInfo = new STabInfo();
            tabInfo.buttonInfo = buttonInfo;
            sceneObject.AddTabButton(tabInfo);

            m_buttons.Add(buttonInfo);
        }

        /// <summary>
        /// Create a button based off of an asset button. The button type <see cref="SceneButtonInfo"/>
        /// and <see cref="SceneButtonInfo.buttonStyle"/> will decide what kind of button will be created.
        /// </summary>
        public static SButtonInfo MakeButton(gtSceneObject scene, SceneButtonInfo btn,
            gtEventHandler.CallbackFunction callback=null)
        {
            SButtonInfo buttonInfo = null;
            switch(btn.buttonType)
            {
                // The asset's normal and down sprite ids pass through CreateSpriteButton's
                // normalisation, so a zero normal id makes the down sprite the single state.
                case ESceneButtonType.Sprite :
                    buttonInfo = CreateSpriteButton(scene,
                        btn.buttonInfo.selectedNormalSpriteName,
                        btn.buttonInfo.selectedDownSpriteName,
                        gtHelpers.Hash(btn.uniqueID), btn);
                    if (buttonInfo == null)
                    {
                        return null;
                    }

                    buttonInfo.objectIsButton = false;
                    break;

                case ESceneButtonType.Object :
                    buttonInfo = CreateObjectButton(
                        btn.buttonInfo.normalObject, btn.buttonInfo.downObject,
                        gtHelpers.Hash(btn.uniqueID), btn);
                    if (buttonInfo == null)
                    {
                        return null;
                    }

                    buttonInfo.objectIsButton = true;
                    break;

                case ESceneButtonType.Animation :
                default :
                    return null;
            }

            if (buttonInfo == null)
            {
                return null;
            }

            // The Toggle style only changes the type here. isOn is still true as set by the Create
            // methods, so an enabled asset toggle starts with its down state shown.
            if(btn.buttonStyle == EButtonStyle.Toggle)
            {
                buttonInfo.buttonType = EButtonType.Toggle;
            }

            scene.IsTouchable = true;
            // Every button starts in its normal state; the down state is only touched when the
            // button has one.
            if(!buttonInfo.hasSingleState)
            {
                buttonInfo.EnableDownState(false);
            }

            buttonInfo.EnableNormalState(true);
            // The same delegate serves both the on and the off action, so a toggle calls it in
            // either state. Callers can tell the states apart only through the command lists or
            // the event.
            buttonInfo.callback = callback;
            buttonInfo.offCallback = callback;
            // Command lists are only taken when the callback type is Both or Commandlist. A
            // missing list leaves the name null, which HandleButton skips.
            if (btn.callbackType == EButtonCallbackType.Both
                || btn.callbackType == EButtonCallbackType.Commandlist)
            {
                if (btn.cmdList != null)
                {
                    buttonInfo.cmdList = btn.cmdList.name;
                }

                if (btn.offCmdList != null)
                {
                    buttonInfo.offCmdList = btn.offCmdList.name;
                }
            }

            // The button is registered before the disable step because DisableButton finds its
            // target by searching m_buttons.
            m_buttons.Add(buttonInfo);

            if (!btn.IsEnabled)
            {
                // A disabled asset button is both disabled and hidden. Sprite buttons are found by
                // scene and normal sprite id, object buttons by the hashed UID.
                switch (btn.buttonType)
                {
                    case ESceneButtonType.Sprite :
                        DisableButton(scene,
                            btn.buttonInfo.selectedNormalSpriteName, true);
                        break;

                    case ESceneButtonType.Object :
                        DisableButton(gtHelpers.Hash(btn.uniqueID), true);
                        break;

                    case ESceneButtonType.Animation :
                    default:
                        break;
                }

            }
            else if (btn.buttonStyle == EButtonStyle.Toggle)
            {
                if (buttonInfo.isOn)
                {
                    buttonInfo.EnableDownState(true);
                    buttonInfo.EnableNormalState(false);
                }
                else
                {
                    buttonInfo.EnableDownState(false);
                    buttonInfo.EnableNormalState(true);
                }
            }

            return buttonInfo;
        }

        /// <summary>
        /// Only the first button with this UID is enabled and shown.
        /// </summary>
        public static void EnableButton(int hash)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if(m_buttons[i].UID == hash)
                {
                    m_buttons[i].isEnabled = true;
                    m_buttons[i].ShowButton();
                    break;
                }
            }
        }

        /// <summary>
        /// Matches by scene object and the normalised up id, which for a sprite button is the id
        /// that is visible at rest.
        /// </summary>
        public static void EnableButton(gtSceneObject sceneObject, int up)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if(m_buttons[i].primaryObject == sceneObject
                   && m_buttons[i].up == up)
                {
                    m_buttons[i].isEnabled = true;
                    m_buttons[i].ShowButton();
                    break;
                }
            }
        }

        /// <summary>
        /// Disabling the button that is being pressed also drops that press. With m_activeButton
        /// null, the release handlers return early, so no action runs. Hiding is optional, and the
        /// button stays registered.
        /// </summary>
        public static void DisableButton(int hash, bool shouldHideButton=false)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if(m_buttons[i].UID == hash)
                {
                    if (m_activeButton == m_buttons[i])
                    {
                        ClearActiveButtonCB();
                        m_activeButton = null;
                    }
                    m_buttons[i].isEnabled = false;
                    if(shouldHideButton)
                    {
                        m_buttons[i].HideButton();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same as the UID overload, matched by scene object and up id.
        /// </summary>
        public static void DisableButton(gtSceneObject sceneObject, int up, bool shouldHideButton=false)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if(m_buttons[i].primaryObject == sceneObject
                   && m_buttons[i].up == up)
                {
                    if (m_activeButton == m_buttons[i])
                    {
                        ClearActiveButtonCB();
                        m_activeButton = null;
                    }
                    m_buttons[i].isEnabled = false;
                    if (shouldHideButton)
                    {
                        m_buttons[i].HideButton();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one does not stop at the first match, so it hides every
        /// button that shares the UID.
        /// </summary>
        public static void HideButton(int hash)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if(m_buttons[i].UID == hash)
                {
                    m_buttons[i].HideButton();
                }
            }
        }

        /// <summary>
        /// Hides only the first button found for this scene object and up id.
        /// </summary>
        public static void HideButton(gtSceneObject sceneObject, int up)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if (m_buttons[i].primaryObject == sceneObject
                    && m_buttons[i].up == up)
                {
                    m_buttons[i].HideButton();
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the first match without changing isEnabled, so a disabled button becomes visible
        /// but still ignores presses.
        /// </summary>
        public static void ShowButton(gtSceneObject sceneObject, int up)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if (m_buttons[i].primaryObject == sceneObject
                    && m_buttons[i].up == up)
                {
                    m_buttons[i].ShowButton();
                    break;
                }
            }
        }

        /// <summary>
        /// Takes a tab button out of its scene's tab list. A button without a primary object is
        /// skipped.
        /// </summary>
        public static void RemoveTab(SButtonInfo btnInfo)
        {
            if(btnInfo.primaryObject == null)
            {
                return;
            }

            btnInfo.primaryObject.RemoveTabButton(btnInfo);
        }

        /// <summary>
        /// Order of teardown: leave the tab list, unhook the child handlers, drop the press if this
        /// button holds it, clear the isButton flags on both sprites, then remove the entry. The
        /// loop breaks right after RemoveAt, so the index shift cannot skip an entry.
        /// </summary>
        public static void RemoveButton(gtSceneObject sceneObject, int up)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if (m_buttons[i].primaryObject == sceneObject
                    && m_buttons[i].up == up)
                {
                    if (m_buttons[i].buttonType == EButtonType.Tab)
                    {
                        RemoveTab(m_buttons[i]);
                    }

                    RemoveButtonCB(m_buttons[i]);
                    if (m_activeButton == m_buttons[i])
                    {
                        ClearActiveButtonCB();
                        m_activeButton = null;
                    }

                    LocalSprite upSprite = sceneObject.GetSprite(up);
                    if (upSprite != null)
                    {
                        upSprite.isButton = false;
                    }

                    LocalSprite downSprite = sceneObject.GetSprite(m_buttons[i].down);
                    if (downSprite != null)
                    {
                        downSprite.isButton = false;
                    }

                    m_buttons[i].callback = null;
                    m_buttons.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Same teardown as the scene overload, matched by UID, but without resetting the isButton
        /// flags on the sprites.
        /// </summary>
        public static void RemoveButton(int hash)
        {
            for (int i = 0; i < m_buttons.Count; i++)
            {
                if(m_buttons[i].UID == hash)
                {
                    if (m_buttons[i].buttonType == EButtonType.Tab)
                    {
                        RemoveTab(m_buttons[i]);
                    }

                    RemoveButtonCB(m_buttons[i]);
                    if (m_activeButton == m_buttons[i])
                    {
                        ClearActiveButtonCB();
                        m_activeButton = null;
                    }

                    m_buttons[i].callback = null;
                    m_buttons.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Unhooks all four handlers from the child ButtonSceneObjects only. Buttons with a null
        /// buttonObjects array, that is object and sprite buttons, keep the handlers registered on
        /// their primary and secondary objects.
        /// </summary>
        static void RemoveButtonCB(SButtonInfo button)
        {
            if(button.buttonObjects != null)
            {
                for(int i = 0; i < button.buttonObjects.Length; i++)
                {
                    if(button.buttonObjects[i] == null)
                    {
                        break;
                    }

                    button.buttonObjects[i].RemoveCallbacks(ETouchEvent_Type.Down, OnTouchDownButton);
                    button.buttonObjects[i].RemoveCallbacks(ETouchEvent_Type.Up, OnTouchUpButton);
                    button.buttonObjects[i].RemoveCallbacks(ETouchEvent_Type.Off, OnTouchOff);
                    button.buttonObjects[i].RemoveCallbacks(EObjectEvent_Type.Destroyed, OnObjectDestroyed);
                }
            }

        }

        /// <summary>
        /// The text is anchored to the screen, so pos is read in screen terms.
        /// </summary>
        public static void AddTextHalo(string text, Vector3 pos, Color colour)
        {
            m_textHaloManager.AddText(text, pos,
                TextHalo.ETextHaloAnchor.kTextHaloAnchor_Screen, colour);
        }

        /// <summary>
        /// Has to be called once per frame for halos to advance and draw; it passes a zero offset
        /// to the update step.
        /// </summary>
        public static void Update()
        {
            m_textHaloManager.Update(Vector2.zero);
            m_textHaloManager.Render();
        }

		/// <summary>
		/// Removes every button tied to the destroyed object. Removal changes m_buttons, so the
		/// scan restarts after each removal and ends when a full pass removes nothing. This costs
		/// up to one pass per removed button. Entries whose primary object is already null are
		/// removed by UID along the way.
		/// </summary>
		private static void OnObjectDestroyed(gtEvent pEvent)
		{
			bool wasRemoved = false;
			do
			{
				wasRemoved = false;
				for(int i = 0; i < m_buttons.Count; i++)
				{
					if(null == m_buttons[i].primaryObject)
					{
						RemoveButton(m_buttons[i].UID);
						wasRemoved = true;
						break;
					}

					// An object button goes when either its up object or, for two-state buttons,
					// its down object is the one destroyed.
					if(m_buttons[i].objectIsButton)
					{
						if(m_buttons[i].primaryObject.gameObject == pEvent.Target
							|| ((!m_buttons[i].hasSingleState) && m_buttons[i].secondaryObject.gameObject == pEvent.Target))
						{
							RemoveButton(m_buttons[i].UID);
							wasRemoved = true;
							break;
						}
					}
					else if(m_buttons[i].primaryObject.gameObject == pEvent.Target
						&& m_buttons[i].CompareButtons(pEvent.Target))
					{
						RemoveButton(m_buttons[i].primaryObject, m_buttons[i].up);
						wasRemoved = true;
						break;
					}
					// this happens when the scene/button is destroyed but the touch is not even active
					else if(m_buttons[i].primaryObject.gameObject == pEvent.Target)
					{
						RemoveButton(m_buttons[i].primaryObject, m_buttons[i].up);
						wasRemoved = true;
						break;
					}
				}
			} while(wasRemoved);
		}

        /// <summary>
        /// Starts a press only when none is in progress. It picks the first enabled button that
        /// matches the target, either through CompareButtons or as its up or down object, switches
        /// it to the down look, and records it as active. Later buttons that also match are
        /// ignored.
        /// </summary>
        private static void OnTouchDownButton(gtEvent pEvent)
        {
            if (m_activeButton != null || m_buttons.Count == 0)
            {
                return;
            }

            SButtonInfo activeButton = null;
			for(int i = 0; i < m_buttons.Count; i++)
			{
				SButtonInfo button = m_buttons[i];
				if (button.isEnabled
					&& (button.CompareButtons(pEvent.Target)
					|| (button.primaryObject != null && button.primaryObject.gameObject == pEvent.Target)
					|| (button.secondaryObject != null && button.secondaryObject.gameObject == pEvent.Target)))
				{
					activeButton = m_buttons[i];
					break;
				}
			}

			if(activeButton == null)
			{
				return;
			}

			// An object button shows its pressed state by swapping which of its two objects is
			// visible.
			if(activeButton.objectIsButton)
			{
				if(!activeButton.hasSingleState)
				{
					activeButton.primaryObject.IsVisible = false;
					activeButton.secondaryObject.IsVisible = true;
				}
			}
			else
			{
				if(!activeButton.hasSingleState)
				{
					activeButton.primaryObject.HideSprite(activeButton.up);
					activeButton.primaryObject.ShowSprite(activeButton.down);
				}

				// The Up and Off handlers are removed and then added again. Each child ends up
				// with one registration of each, even after ClearActiveButtonCB removed them when
				// the last press ended.
				for(int i = 0; i < activeButton.buttonObjects.Length; i++)
				{
					if(activeButton.buttonObjects[i] == null)
					{
						break;
					}

					activeButton.buttonObjects[i].RemoveCallbacks(ETouchEvent_Type.Up, OnTouchUpButton);
					activeButton.buttonObjects[i].RemoveCallbacks(ETouchEvent_Type.Off, OnTouchOff);
					activeButton.buttonObjects[i].AddCallback(ETouchEvent_Type.Up, OnTouchUpButton, activeButton.pUserData);
					activeButton.buttonObjects[i].AddCallback(ETouchEvent_Type.Off, OnTouchOff, activeButton.pUserData);
				}
			}

			m_activeButton = activeButton;
        }

        /// <summary>
        /// A drag-off cancels the press. The up look is restored (TouchUp(true) for sprite-based
        /// buttons) and no command list or callback runs.
        /// </summary>
        private static void OnTouchOff(gtEvent pEvent)
        {
            if(m_activeButton == null)
            {
                return;
            }

            if(m_activeButton.objectIsButton)
            {
                if(!m_activeButton.hasSingleState)
                {
                    m_activeButton.primaryObject.IsVisible = true;
                    m_activeButton.secondaryObject.IsVisible = false;
                }
            }
            else
            {
                m_activeButton.TouchUp(true);
            }

            ClearActiveButtonCB();
            m_activeButton = null;
        }

        /// <summary>
        /// A release on an unrelated target returns without clearing the active button, so the
        /// press stays open until a matching release or a drag-off.
        /// </summary>
        private static void OnTouchUpButton(gtEvent pEvent)
        {
            if (m_activeButton == null)
            {
                return;
            }

            if (!m_activeButton.CompareButtons(pEvent.Target)
                && m_activeButton.primaryObject.gameObject != pEvent.Target
                && (m_activeButton.secondaryObject == null
                    || m_activeButton.secondaryObject.gameObject != pEvent.Target))
            {
                return;
            }

            if(m_activeButton.objectIsButton)
            {
                if(!m_activeButton.hasSingleState)
                {
                    m_activeButton.primaryObject.IsVisible = true;
                    m_activeButton.secondaryObject.IsVisible = false;
                }
            }
            else if(!m_activeButton.hasSingleState)
            {
                m_activeButton.primaryObject.HideSprite(m_activeButton.down);
                m_activeButton.primaryObject.ShowSprite(m_activeButton.up);
            }

            // The button's own user data replaces the event's before the action runs. HandleButton
            // reads m_activeButton, so it must run before the field is cleared below.
            pEvent.UserData = m_activeButton.pUserData;
            HandleButton(pEvent);

            ClearActiveButtonCB();
            m_activeButton = null;
        }

        /// <summary>
        /// The event must be a SceneSpriteEvent, or the cast throws. A button matches when it is
        /// enabled, belongs to the touched scene object, and has the touched sprite as either its
        /// up or its down id.
        /// </summary>
        private static void OnSpriteTouchDown(gtEvent pEvent)
        {
            SceneSpriteEvent e = (SceneSpriteEvent)pEvent;
            if (m_activeButton != null || m_buttons.Count == 0)
            {
                return;
            }

            SButtonInfo activeButton = null;
			for(int i = 0; i < m_buttons.Count; i++)
			{
                if(m_buttons[i].isEnabled
                   && e.Target == m_buttons[i].primaryObject.gameObject)
                {
                    if(m_buttons[i].up == e.spriteTarget || m_buttons[i].down == e.spriteTarget)
                    {
                        activeButton = m_buttons[i];
                        break;
                    }
                }
			}

			if(activeButton == null)
			{
				return;
			}

			if(activeButton.objectIsButton)
			{
                // nothing to do here, object button states will be handled by
                // the different events
			}
			else
			{
                activeButton.TouchDown();
			}

			m_activeButton = activeButton;
        }

        private static void OnSpriteTouchMove(gtEvent pEvent)
        {

        }

        /// <summary>
        /// A release on a sprite outside the active button cancels the press: the up look comes
        /// back and no action runs. A release on one of its own sprites runs the action.
        /// </summary>
        private static void OnSpriteTouchUp(gtEvent pEvent)
        {
            SceneSpriteEvent e = (SceneSpriteEvent)pEvent;
            if (m_activeButton == null)
            {
                return;
            }

            if (m_activeButton.up != e.spriteTarget
                && m_activeButton.down != e.spriteTarget)
            {
                if (!m_activeButton.hasSingleState)
                {
                    m_activeButton.primaryObject.HideSprite(m_activeButton.down);
                    m_activeButton.primaryObject.ShowSprite(m_activeButton.up);
                }

                ClearActiveButtonCB();
                m_activeButton = null;
                return;
            }

            pEvent.UserData = m_activeButton.pUserData;
            // For tabs the scene decides. HandleButton runs only when SetActiveTab accepts this
            // UID, and TouchUp is not called for tabs.
            if (m_activeButton.buttonType == EButtonType.Tab)
            {
                bool valid = m_activeButton.primaryObject.SetActiveTab(m_activeButton.UID, true);
                if (valid)
                {
                    HandleButton(pEvent);
                }
            }
            else
            {
                m_activeButton.TouchUp(false);
                HandleButton(pEvent);
            }

            ClearActiveButtonCB();
            m_activeButton = null;
        }

        /// <summary>
        /// Runs the action of m_activeButton, so it is only valid while a press is recorded. A
        /// disabled button does nothing. With isOn true, the command list runs first and then the
        /// callback; with isOn false, the off pair runs in the same order. For example, an off
        /// toggle runs offCmdList and then offCallback. Empty or null list names are skipped.
        /// </summary>
        private static void HandleButton(gtEvent ev)
        {
            if (m_activeButton.isEnabled)
            {
                if (m_activeButton.isOn)
                {
                    if (m_cmdCallback != null
                            && !string.IsNullOrEmpty(m_activeButton.cmdList))
                    {
                        m_cmdCallback(m_activeButton.cmdList);
                    }

                    if (m_activeButton.callback != null)
                    {
                        m_activeButton.callback(ev);
                    }
                }
                else
                {
                    if (m_cmdCallback != null
                            && !string.IsNullOrEmpty(m_activeButton.offCmdList))
                    {
                        m_cmdCallback(m_activeButton.offCmdList);
                    }

                    if (m_activeButton.offCallback != null)
                    {
                        m_activeButton.offCallback(ev);
                    }
                }
            }
        }

        /// <summary>
        /// Check all buttons for a touch. This gets called from the <see cref="gtEventCallback"/>
        /// system.
        /// </summary>
        public static void CheckButtonTouch(ref gtEventManager.TouchData touchData, Vector3 touchPos)
        {
            // Picks the topmost registered button under the touch. A higher sortingLayerID wins,
            // and on an equal layer a higher sortingOrder wins. Comparisons are strict, so on a
            // full tie the earlier button in m_buttons is kept. For example, with A at layer 0
            // order 3 and B at layer 0 order 5, B is chosen. Starting both values at -1 lets the
            // first hit always win.
            int drawLayer = -1;
            int drawOrder = -1;
            int buttonIndex = -1;
            Vector3 touchPosActive = touchPos;
            for (int i = 0; i < m_buttons.Count; i++)
            {
                // A button is skipped only when its primary object and its down object, if any,
                // are both hidden.
                if (!m_buttons[i].primaryObject.IsVisible
                        && (m_buttons[i].secondaryObject == null
                        || !m_buttons[i].secondaryObject.IsVisible))
                    continue;

                gtSceneObject obj = m_buttons[i].primaryObject;                
                touchPosActive = touchPos;
                // HUD elements read the input through the HUD camera and scene objects through
                // their own camera. Otherwise the position passed in is used.
                if (obj.IsHudElement)
                {
                    touchPosActive = gtEventManager.GetInputPosition(gtCameraManager.Hud);

                }
                else if (obj.GameSceneCamera != null)
                {
                    touchPosActive = gtEventManager.GetInputPosition(obj.GameSceneCamera);
                }


                // A hit on the touch area counts even without a sprite hit; the sprite test then
                // only updates hasSpriteTouch and spriteName in touchData for the new leader.
                if (obj.TouchArea.Contains(touchPosActive))
                {
                    if (obj.GetComponent<Renderer>().sortingLayerID > drawLayer)
                    {
                        buttonIndex = i;
                        drawLayer = obj.GetComponent<Renderer>().sortingLayerID;
                        drawOrder = obj.GetComponent<Renderer>().sortingOrder;
                        touchData.hasSpriteTouch = gtEventManager.CheckSpriteTouch(obj, touchPosActive, ref touchData.spriteName);
                    }
                    else if (obj.GetComponent<Renderer>().sortingLayerID == drawLayer
                             && obj.GetComponent<Renderer>().sortingOrder > drawOrder)
                    {
                        buttonIndex = i;
                        drawOrder = obj.GetComponent<Renderer>().sortingOrder;
                        touchData.hasSpriteTouch = gtEventManager.CheckSpriteTouch(obj, touchPosActive, ref touchData.spriteName);
                    }
                }
                else
                {
                    // Outside the touch area, a button can still win if one of its sprites is hit.
                    // The sprite id is written to touchData only when this button takes the lead.
                    int spriteTouchName = 0;
                    bool spriteTouch = gtEventManager.CheckSpriteTouch(obj, touchPosActive, ref spriteTouchName);
                    if (spriteTouch)
                    {
                        if (obj.GetComponent<Renderer>().sortingLayerID > drawLayer)
                        {
                            touchData.hasSpriteTouch = true;
                            touchData.spriteName = spriteTouchName;

                            drawLayer = obj.GetComponent<Renderer>().sortingLayerID;
                            drawOrder = obj.GetComponent<Renderer>().sortingOrder;
                            buttonIndex = i;
                        }
                        else if (obj.GetComponent<Renderer>().sortingLayerID == drawLayer
                                 && obj.GetComponent<Renderer>().sortingOrder > drawOrder)
                        {
                            touchData.hasSpriteTouch = true;
                            touchData.spriteName = spriteTouchName;

                            drawOrder = obj.GetComponent<Renderer>().sortingOrder;
                            buttonIndex = i;
                        }
                    }
                }
            }

            // we found one
            if (buttonIndex > -1)
            {
                // A sprite-based winner becomes the current touch only when a sprite was hit; an
                // object-button winner always does. Otherwise CurrentTouch is left as it was.
                SButtonInfo buttonInfo = m_buttons[buttonIndex];
                if (!buttonInfo.objectIsButton
                    && touchData.hasSpriteTouch)
                {
                    touchData.CurrentTouch = buttonInfo.primaryObject;
                }
                else if (buttonInfo.objectIsButton)
                {
                    touchData.CurrentTouch = buttonInfo.primaryObject;
                }
            }
        }
    }
}
