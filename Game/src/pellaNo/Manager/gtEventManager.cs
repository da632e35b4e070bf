/*
 * Turns the first touch on mobile platforms into down, move and up handling, hit-tests it against
 * a static list of registered scene objects, and raises touch and sprite events on the chosen
 * object and, in most paths, on a shared event handler. Each touch phase first turns the screen
 * point into a world point by raycasting against the SceneBounds layer, and the handlers then
 * reconvert it with the HUD camera or the object's own camera before testing touch areas.
 * Touch-down stores its result in currentTouchInfo, whose list index CurrentSelection is reused by
 * move and up, so removing an earlier list entry between them shifts what that index points at.
 * While the stack of exclusive object ids is non-empty, only the object whose id is on top can be
 * hit, button handling is skipped and scene camera updates stop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Rendering;

namespace pellaNo.Manager
{    
	public static class gtEventManager
	{
		/// <summary>
		/// Raw screen-pixel position of the latest touch, not the world point passed to the
		/// handlers.
		/// </summary>
		public static Vector3 ActualTouchPosition { get { return viewportTouchPosition; } }

		/// <summary>
		/// When set, the touch handlers call UpdateCamera on it after each down, move and up,
		/// unless an exclusive touch is active.
		/// </summary>
		public static Objects.SceneCamera sceneCamera
		{
			set { currentSceneCamera = value; }
			get { return currentSceneCamera; }
		}

		public static readonly int kMouseLeftClick = 0;
		
		/// <summary>
		/// Written by HandleMobileInput before each handler runs, so GetInputPosition and
		/// CheckLocalObjects convert the current frame's position rather than the handler's
		/// argument.
		/// </summary>
		private static Vector3 viewportTouchPosition = new Vector3();

		/// <summary>
		/// Used as a stack of UniqueId values: only the last entry is hit-tested, entries may
		/// repeat, and PopExclusiveTouch removes every copy of an id.
		/// </summary>
		private static List<int> exclusiveTouchObjectList = new List<int>();

		//! static list of objects.
		private static List<Objects.gtSceneObject> activeSceneObjectList = new List<Objects.gtSceneObject>();

		/// <summary>
		/// State for one gesture. CurrentSelection indexes activeSceneObjectList, with -1 for none;
		/// spriteName holds a gtHelpers.Hash of a sprite name; CurrentTouch is filled by
		/// gtEffectManager.CheckButtonTouch.
		/// </summary>
		public class TouchData
		{
			public bool HasMouseDown = false;
			public Vector3 LastTouch = Vector3.zero;
			public Objects.gtSceneObject CurrentTouch = null;
			public int CurrentSelection = -1;
			public bool hasSpriteTouch = false;
			public int spriteName = -1;
		}
		/// <summary>
		/// A single instance, so only one gesture is tracked at a time.
		/// </summary>
		static TouchData currentTouchInfo = new TouchData();
		/// <summary>
		/// Shared listeners registered here are raised after the selected object's own events.
		/// </summary>
		static gtEventHandler eventHandler = new gtEventHandler();

		static Objects.SceneCamera currentSceneCamera = null;

		//! Update all touch events
		public static void Update()
		{
			// Any platform other than these four goes to HandlePcInput, which does nothing.
			if ((Application.platform != RuntimePlatform.IPhonePlayer)
				&& (Application.platform != RuntimePlatform.Android)
				&& (Application.platform != RuntimePlatform.BlackBerryPlayer)
				&& Application.platform != RuntimePlatform.WP8Player)
			{
				HandlePcInput();
			}
			else
			{
				// With no touches there is nothing to dispatch this frame.
				if (Input.touchCount < 1)
				{
					return;
				}
				HandleMobileInput();
			}
		}

		public static void PushExclusiveTouch(int objId)
		{
			exclusiveTouchObjectList.Add(objId);
		}

		/// <summary>
		/// The scan restarts after each removal, so all copies go and the other entries keep their
		/// order; for [3,5,3], popping 3 leaves [5]. An id not present changes nothing.
		/// </summary>
		public static void PopExclusiveTouch(int objId)
		{
			bool bStop = false;
			while (!bStop)
			{
				bStop = true;
				for (int i = 0; i < exclusiveTouchObjectList.Count; i++)
				{
					if (exclusiveTouchObjectList[i] == objId)
					{
						exclusiveTouchObjectList.RemoveAt(i);
						bStop = false;
						break;
					}
				}
			}
		}

		public static void PopAllExclusiveTouch()
		{
			exclusiveTouchObjectList.Clear();
		}

		public static bool HasExclusiveTouch()
		{
			return (exclusiveTouchObjectList.Count > 0);
		}

		//! Add a touch up listener
		/*!
			The signature of the function called should be:\n
			void TheFunctionName( gtEvent pEvent );
			\n
		*/
		public static void AddTouchUpListener(gtEventHandler.CallbackFunction func, object userData)
		{
			eventHandler.AddCallback(ETouchEvent_Type.Up, func, userData);
		}

		//! Add a touch move listener
		/*!
			The signature of the function called should be:\n
			void TheFunctionName( gtEvent pEvent );
			\n
		*/
		public static void AddTouchMoveListener(gtEventHandler.CallbackFunction func, object userData)
		{
			eventHandler.AddCallback(ETouchEvent_Type.Move, func, userData);
		}
		
		//! Add a touch down listener
		/*!
			The signature of the function called should be:\n
			void TheFunctionName( gtEvent pEvent );
			\n
		*/
		public static void AddTouchDownListener(gtEventHandler.CallbackFunction func, object userData)
		{
			eventHandler.AddCallback(ETouchEvent_Type.Down, func, userData);
		}

		public static void AddCallback(Enum type, gtEventHandler.CallbackFunction func, object userData)
		{
			eventHandler.AddCallback(type, func, userData);
		}

		//! Add a public callback function
		public static void AddCallback(Enum type, System.Reflection.MethodInfo method, object userData)
		{
			eventHandler.AddCallback(type, method, userData);
		}
		
		public static void RemoveCallbacks(Enum type)
		{
			eventHandler.RemoveCallbacks(type);
		}
		
		public static void RemoveCallbacks(Enum type, gtEventHandler.CallbackFunction func)
		{
			eventHandler.RemoveCallbacks(type, func);
		}

		public static void Raise(gtEvent pEvent)
		{
			eventHandler.Raise(pEvent);
		}

		public static void AddSceneObject(Objects.gtSceneObject obj)
		{
			activeSceneObjectList.Add(obj);
			// The destroy callback removes the object from the list again; nothing prevents adding
			// the same object twice.
			obj.AddCallback(EObjectEvent_Type.Destroyed, OnSceneObjectDestroy);
		}

		/// <summary>
		/// Returns the FlashScene components of registered objects in registration order, skipping
		/// null entries and objects without one.
		/// </summary>
		public static pellaNo.Rendering.FlashScene[] GetFlashScenes()
		{
			List<pellaNo.Rendering.FlashScene> flashSceneList = new List<pellaNo.Rendering.FlashScene>();
			for (int loop = 0; loop < activeSceneObjectList.Count; ++loop)
			{
				if (activeSceneObjectList[loop] != null)
				{
					GameObject obj = activeSceneObjectList[loop].gameObject;
					if (obj != null)
					{
						FlashScene flashScene = obj.GetComponent<FlashScene>();
						if (flashScene != null)
						{
							flashSceneList.Add(flashScene);
						}
					}
				}
			}
			return flashSceneList.ToArray();
		}
		
		/// <summary>
		/// Converts the stored screen position, not a passed one, with the given camera, falling
		/// back to the main camera and then to the zero vector; z stays 0 because it comes from a
		/// 2D touch position.
		/// </summary>
		public static Vector3 GetInputPosition(Camera useCamera = null)
		{
			if (useCamera == null)
			{
				useCamera = gtCameraManager.Main;
			}

			//! No camera no input position, return zero vector.
			if (useCamera == null)
			{
				return Vector3.zero;
			}
			
			return useCamera.ScreenToWorldPoint(viewportTouchPosition);
		}

		//!	Call the touch functions associated with the object.
		public static bool CheckSpriteTouch(Objects.gtSceneObject sceneObject, Vector3 touchPos, ref int spriteName)
		{
			// The first visible button sprite containing the point wins and its name hash is
			// written to spriteName; on a miss spriteName is left unchanged. A null entry ends the
			// scan, so sprites after it are never tested.
			LocalSprite[] spriteList = sceneObject.GetAllSprites();
			if (spriteList == null)
				return false;
			
			for (int loop = 0; loop < spriteList.Length; ++loop)
			{
				LocalSprite spr = spriteList[loop];
				if (spr == null)
					break;

				if (!spr.isVisible || !spr.isButton)
					continue;

				if (SpriteContains(sceneObject, touchPos, spr))
				{
					spriteName = gtHelpers.Hash(spr.name);
					return true;
				}
			}
			return false;
		}

		public static bool CheckSpriteTouchByName(Objects.gtSceneObject sceneObject, Vector3 touchPos, int spriteName)
		{
			// Unlike CheckSpriteTouch, this test ignores the visible and button flags of the
			// sprites it gets back.
			LocalSprite[] spriteList = sceneObject.GetSprites(spriteName, 10);
			if (spriteList == null)
			{
				return false;
			}
				
			for (int loop = 0; loop < spriteList.Length; ++loop)
			{
				LocalSprite spr = spriteList[loop];
				if (spr == null)
					break;
				if(spr == null)
					break;

				if (SpriteContains(sceneObject, touchPos, spr))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Resets the gesture state, gives the button path first chance, and otherwise picks the
		/// topmost touched object, raises Down on it and then on the shared handler.
		/// </summary>
		public static void HandleTouchDown(Vector3 touchPos)
		{
			currentTouchInfo.HasMouseDown = true;
			currentTouchInfo.CurrentTouch = null;
			currentTouchInfo.CurrentSelection = -1;
			currentTouchInfo.hasSpriteTouch = false;
			currentTouchInfo.spriteName = -1;

			//! The render layer of the currently touched object.
			int sortingLayer = -1;
			int sortingOrder = -1;
			int selectedElement = -1;

			gtTouchEvent pEvent = null;

			// When a button takes the touch, the shared handler gets no Down, LastTouch is not
			// updated and the scene camera is not updated.
			if ( HandleButtonTouch(touchPos) )
			{
				return;
			}

			//! Current touch object.
			for (int loop = 0; loop < activeSceneObjectList.Count; ++loop)
			{
				Objects.gtSceneObject obj = activeSceneObjectList[loop];
				// Only active, visible, touchable objects that have a Renderer take part, because
				// sorting comes from that Renderer.
				if (obj == null || !obj.ActiveInHierarchy || !obj.IsVisible || !obj.IsTouchable || obj.GetComponent<Renderer>() == null)
					continue;

				// If objects have exclusiveness, only last one object can be processed
				if (exclusiveTouchObjectList.Count > 0 && obj.UniqueId != exclusiveTouchObjectList[exclusiveTouchObjectList.Count - 1])
				{
					continue;
				}

				// HUD objects test with the HUD camera's conversion, objects with their own scene
				// camera use that camera, and the rest use the raycast world point.
				Vector3 mouseInputPosition = touchPos;

				if (obj.IsHudElement)
				{
					mouseInputPosition = GetInputPosition(gtCameraManager.Hud);
				}
				else if (obj.GameSceneCamera != null)
				{
					mouseInputPosition = GetInputPosition(obj.GameSceneCamera);
				}
			
				Rect boundingBox = obj.TouchArea;
				
				//! Check if object contains the point.
				if (boundingBox.Contains(mouseInputPosition))
				{
					// Higher sortingLayerID values win, compared as plain integers; on an equal
					// layer the order must be strictly higher, so ties keep the earlier list
					// entry. With A (layer 2, order 5) then B (2, 5), A stays; a later C (2, 7)
					// takes over.
					if (obj.GetComponent<Renderer>().sortingLayerID > sortingLayer)
					{
						sortingLayer = obj.GetComponent<Renderer>().sortingLayerID;
						sortingOrder = obj.GetComponent<Renderer>().sortingOrder;
						selectedElement = loop;
						// Each new winner overwrites hasSpriteTouch; spriteName only changes on a
						// hit, so a stale hash may remain, but it is read only while
						// hasSpriteTouch is true.
						currentTouchInfo.hasSpriteTouch = CheckSpriteTouch(obj, mouseInputPosition, ref currentTouchInfo.spriteName);
					}
					else if (obj.GetComponent<Renderer>().sortingLayerID == sortingLayer &&
						obj.GetComponent<Renderer>().sortingOrder > sortingOrder)
					{
						selectedElement = loop;
						sortingOrder = obj.GetComponent<Renderer>().sortingOrder;
						currentTouchInfo.hasSpriteTouch = CheckSpriteTouch(obj, mouseInputPosition, ref currentTouchInfo.spriteName);
					}
				}
				else
				{
					// An object whose touch area misses can still win if one of its button sprites
					// contains the point, using the same layer and order rules.
					int tempSpriteName = 0;
					bool hasSprite = CheckSpriteTouch(obj, mouseInputPosition, ref tempSpriteName);
					if (hasSprite)
					{
						if (obj.GetComponent<Renderer>().sortingLayerID > sortingLayer)
						{
							currentTouchInfo.hasSpriteTouch = true;
							currentTouchInfo.spriteName = tempSpriteName;
							sortingLayer = obj.GetComponent<Renderer>().sortingLayerID;
							sortingOrder = obj.GetComponent<Renderer>().sortingOrder;
							selectedElement = loop;
						}
						else if (obj.GetComponent<Renderer>().sortingLayerID == sortingLayer &&
							obj.GetComponent<Renderer>().sortingOrder > sortingOrder)
						{
							currentTouchInfo.hasSpriteTouch = true;
							currentTouchInfo.spriteName = tempSpriteName;
							sortingOrder = obj.GetComponent<Renderer>().sortingOrder;
							selectedElement = loop;
						}
					}
				}
			}

			// The event position is reconverted for the selected object so it matches the space
			// its TouchArea was tested in.
			if (selectedElement >= 0)
			{
				if (activeSceneObjectList[selectedElement].IsHudElement)
				{
					touchPos = GetInputPosition(gtCameraManager.Hud);
				}
				else if (activeSceneObjectList[selectedElement].GameSceneCamera != null)
				{
					touchPos = GetInputPosition(activeSceneObjectList[selectedElement].GameSceneCamera);
				}

				if (HasExclusiveTouch())
				{
					// With an exclusive touch, a nested object under the screen point may take the
					// selection. The position is converted with the nested object's camera before
					// the index is switched.
					Objects.gtSceneObject lastobj = activeSceneObjectList[selectedElement].CheckLocalObjects(viewportTouchPosition);
					if (lastobj != null)
					{
						// The nested object takes the selection only if it is itself registered in
						// the list; otherwise the first choice stands.
						for (int loop = 0; loop < activeSceneObjectList.Count; ++loop)
						{
							Objects.gtSceneObject obj = activeSceneObjectList[loop];
							if (obj == lastobj)
							{
								if (obj.IsHudElement)
									touchPos = GetInputPosition(gtCameraManager.Hud);
								else if (obj.GameSceneCamera != null)
									touchPos = GetInputPosition(obj.GameSceneCamera);
								selectedElement = loop;
								break;
							}
						}
					}
				}
			}

			GameObject target = null;
			// Target stays null when nothing was hit, and shared listeners still get the Down
			// event.
			pEvent = new gtTouchEvent(ETouchEvent_Type.Down, touchPos, target);
			
			//! Raise the our events.
			if (selectedElement >= 0)
			{
				target = activeSceneObjectList[selectedElement].gameObject;
				pEvent.Target = target;
				
				// The object's Down event is raised before its sprite TouchDown, and both before
				// the shared raise.
				activeSceneObjectList[selectedElement].Raise(pEvent);

				if (currentTouchInfo.hasSpriteTouch)
				{
					SceneSpriteEvent spriteEvent = new SceneSpriteEvent(ESpriteEvent_Type.TouchDown,
						target, currentTouchInfo.spriteName, touchPos);
					activeSceneObjectList[selectedElement].Raise(spriteEvent);
				}
				
				// Move and up read this index, so it must still point at the same object then.
				currentTouchInfo.CurrentSelection = selectedElement;
			}
			
			// HandleTouchMove compares against this to skip positions that have not changed.
			currentTouchInfo.LastTouch = touchPos;
			
			Raise(pEvent);

			// While an exclusive touch is active the scene camera does not react to the touch.
			if ( !HasExclusiveTouch() && currentSceneCamera != null )
			{
				currentSceneCamera.UpdateCamera();
			}
		}

		public static void HandleTouchMove(Vector3 touchPos)
		{
			// The list may have shrunk since touch-down, for example through destroy callbacks,
			// leaving the index out of range. The state is then reset and the event dropped.
			// CurrentSelection becomes -1.
			if (currentTouchInfo.CurrentSelection >= activeSceneObjectList.Count)
			{
				currentTouchInfo.CurrentSelection = -1;
				currentTouchInfo.HasMouseDown = false;
				currentTouchInfo.LastTouch = Vector3.zero;
				currentTouchInfo.hasSpriteTouch = false;
				currentTouchInfo.spriteName = 0;
				return;
			}

			// Reconverted the same way as at touch-down so the comparison with LastTouch is made
			// in the same space.
			if (currentTouchInfo.CurrentSelection >= 0)
			{
				if (activeSceneObjectList[currentTouchInfo.CurrentSelection].IsHudElement)
				{
					touchPos = GetInputPosition(gtCameraManager.Hud);
				}
				else if (activeSceneObjectList[currentTouchInfo.CurrentSelection].GameSceneCamera != null)
				{
					touchPos = GetInputPosition(activeSceneObjectList[currentTouchInfo.CurrentSelection].GameSceneCamera);
				}
			}

			// Uses Unity's approximate Vector3 equality, so tiny jitter does not produce Move
			// events.
			if (touchPos != currentTouchInfo.LastTouch)
			{
				GameObject target = null;
				gtTouchEvent pEvent = new gtTouchEvent(ETouchEvent_Type.Move, touchPos, target);

				if (currentTouchInfo.CurrentSelection >= 0 && activeSceneObjectList[currentTouchInfo.CurrentSelection] != null)
				{
					Rect bounds = activeSceneObjectList[currentTouchInfo.CurrentSelection].TouchArea;
					
					// Outside the area the object gets no Move, target stays null and LastTouch is
					// not advanced, so every later position still differs and the shared Move
					// keeps firing.
					if (bounds.Contains(touchPos))
					{
						target = activeSceneObjectList[currentTouchInfo.CurrentSelection].gameObject;
						pEvent.Target = target;
						currentTouchInfo.LastTouch = touchPos;
						activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(pEvent);
					}

					// The sprite hit at touch-down is retested by its hash: still inside gives
					// TouchMove, outside gives TouchMoveOff.
					if (currentTouchInfo.hasSpriteTouch)
					{
						if (CheckSpriteTouchByName(activeSceneObjectList[currentTouchInfo.CurrentSelection], touchPos, currentTouchInfo.spriteName))
						{
							SceneSpriteEvent spriteEvent = new SceneSpriteEvent(ESpriteEvent_Type.TouchMove, 
							      target, currentTouchInfo.spriteName, touchPos);
							activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(spriteEvent);
						}
						else
						{
							SceneSpriteEvent spriteEvent = new SceneSpriteEvent(ESpriteEvent_Type.TouchMoveOff,
							      target, currentTouchInfo.spriteName, touchPos);
							activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(spriteEvent);
						}
					}
				}
				Raise(pEvent);
			}

			if (!HasExclusiveTouch() && currentSceneCamera != null)
			{
				currentSceneCamera.UpdateCamera();
			}
		}

		public static void HandleTouchUp(Vector3 touchPos)
		{
			if (currentTouchInfo.CurrentSelection >= activeSceneObjectList.Count)
			{
				currentTouchInfo.CurrentSelection = -1;
				currentTouchInfo.HasMouseDown = false;
				currentTouchInfo.LastTouch = Vector3.zero;
				currentTouchInfo.hasSpriteTouch = false;
				currentTouchInfo.spriteName = 0;
				return;
			}
			// Captured before any event is raised, so a listener that pushes or pops an exclusive
			// touch during the raises does not change whether the camera updates this time.
			bool bHasExclusiveTouch = HasExclusiveTouch();
			if (currentTouchInfo.CurrentSelection >= 0)
			{
				if (activeSceneObjectList[currentTouchInfo.CurrentSelection].IsHudElement)
				{
					touchPos = GetInputPosition(gtCameraManager.Hud);
				}
				else if (activeSceneObjectList[currentTouchInfo.CurrentSelection].GameSceneCamera != null)
				{
					touchPos = GetInputPosition(activeSceneObjectList[currentTouchInfo.CurrentSelection].GameSceneCamera);
				}
			}

			currentTouchInfo.HasMouseDown = false;

			GameObject target = null;
			
			gtTouchEvent pEvent = new gtTouchEvent(ETouchEvent_Type.Up, touchPos, target);
			
			if (currentTouchInfo.CurrentSelection >= 0)
			{
				if (activeSceneObjectList[currentTouchInfo.CurrentSelection] != null)
				{
					target = activeSceneObjectList[currentTouchInfo.CurrentSelection].gameObject;
					Rect bounds = activeSceneObjectList[currentTouchInfo.CurrentSelection].TouchArea;
				
					// Inside the area the object gets Up; outside, the event type becomes Off, and
					// since the same event goes to the shared handler, shared listeners see Off
					// too.
					if (bounds.Contains(touchPos))
					{
						pEvent.Target = target;
						activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(pEvent);
					}
					else
					{
						pEvent.Type = ETouchEvent_Type.Off;
						pEvent.Target = target;
						activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(pEvent); 
					}
					
					// TouchUp if the touch-down sprite still contains the point, otherwise
					// TouchOff.
					if (currentTouchInfo.hasSpriteTouch)
					{
						if (CheckSpriteTouchByName(activeSceneObjectList[currentTouchInfo.CurrentSelection], touchPos, currentTouchInfo.spriteName))
						{
							SceneSpriteEvent spriteEvent = new SceneSpriteEvent(ESpriteEvent_Type.TouchUp,
							      target, currentTouchInfo.spriteName, touchPos);
							activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(spriteEvent);
						}
						else
						{
							SceneSpriteEvent spriteEvent = new SceneSpriteEvent(ESpriteEvent_Type.TouchOff, 
							      target, currentTouchInfo.spriteName, touchPos);
							activeSceneObjectList[currentTouchInfo.CurrentSelection].Raise(spriteEvent);
						}
					}
				}
				else
				{
					// The entry compares as null through Unity's object equality, for example once
					// it has been destroyed, so it is removed from the list here.
					activeSceneObjectList.RemoveAt(currentTouchInfo.CurrentSelection);
					currentTouchInfo.CurrentSelection = -1;
				}
			}
			Raise(pEvent);
			// Cleared on every up, so a following move without a new down targets nothing.
			currentTouchInfo.CurrentSelection = -1;
			
			if (!bHasExclusiveTouch && currentSceneCamera != null)
			{
				currentSceneCamera.UpdateCamera();
			}
		}

		/// <summary>
		/// Top of the exclusive stack, or -1 when it is empty.
		/// </summary>
		static int GetCurrentExclusiveTouch()
		{
			if (exclusiveTouchObjectList.Count == 0)
			{
				return -1;
			}
			return exclusiveTouchObjectList[exclusiveTouchObjectList.Count - 1];
		}

		/// <summary>
		/// Finds the entry by UniqueId and removes only the first match, so an object added twice
		/// leaves one entry.
		/// </summary>
		static void OnSceneObjectDestroy(gtEvent pEvent)
		{
			Objects.gtSceneObject obj = pEvent.Target.GetComponent<pellaNo.Objects.gtSceneObject>();
			if (obj != null)
			{
				for (int loop = 0; loop < activeSceneObjectList.Count; ++loop)
				{
					if (activeSceneObjectList[loop].UniqueId == obj.UniqueId)
					{
						activeSceneObjectList.RemoveAt(loop);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Casts a ray from the main camera through the screen point onto the SceneBounds layer at
		/// any distance; with no main camera or no hit it returns the zero vector.
		/// </summary>
		private static Vector3 GetTouchPos(Vector3 viewportPos)
		{
			Vector3 pos = Vector3.zero;

			if (gtCameraManager.Main)
			{
				Ray r = gtCameraManager.Main.ScreenPointToRay(viewportPos);
				RaycastHit hit;
				int layerMask = 1 << LayerMask.NameToLayer("SceneBounds");
				if (Physics.Raycast(r, out hit, float.PositiveInfinity, layerMask))
				{
					pos = hit.point;
				}
			}
			return pos;
		}

		private static void HandlePcInput()
		{
		}

		/// <summary>
		/// Tracks the debug console so three fingers open it and two close it; both branches call
		/// Display.
		/// </summary>
		private static bool mobileHasConsoleOpen = false;
		private static void HandleMobileInput()
		{
			// Only the first touch is used; other fingers only count toward the console gesture.
			Touch touch = Input.GetTouch(0);

			//! Open Debug Console
			if (Debug.isDebugBuild && !mobileHasConsoleOpen && Input.touchCount == 3)
			{
				mobileHasConsoleOpen = true;
				gtDebug.gtDebugConsole.Display();
			}
			else
			if (Debug.isDebugBuild && mobileHasConsoleOpen && Input.touchCount == 2)
			{
				mobileHasConsoleOpen = false;
				gtDebug.gtDebugConsole.Display();
			}
			else
			if (touch.phase == TouchPhase.Began)
			{
				viewportTouchPosition = touch.position;
				Vector3 touchPos = GetTouchPos(viewportTouchPosition);
				HandleTouchDown(touchPos);
			}
			else if (touch.phase == TouchPhase.Moved)
			{
				viewportTouchPosition = touch.position;
				Vector3 touchPos = GetTouchPos(viewportTouchPosition);
				HandleTouchMove(touchPos);
			}
			else if (touch.phase == TouchPhase.Ended)
			{
				viewportTouchPosition = touch.position;
				Vector3 touchPos = GetTouchPos(viewportTouchPosition);
				HandleTouchUp(touchPos);
			}
		}

		/// <summary>
		/// Moves the sprite bounds by its local offset plus the object's world position, ignoring
		/// rotation and scale. Bounds (-10,-10,20,20), local (5,0) and object (100,50) give x 95 to
		/// 115 and y 40 to 60; only x and y of touchPos are tested.
		/// </summary>
		private static bool SpriteContains(Objects.gtSceneObject sceneObject, Vector3 touchPos, LocalSprite sprite)
		{
			Vector2 objectPosition = new Vector2(sprite.localPosition.x + sceneObject.transform.position.x,
			                                     sprite.localPosition.y + sceneObject.transform.position.y);
			Rect bounds = sprite.GetBound();
			bounds.xMin += objectPosition.x; bounds.yMin += objectPosition.y;
			bounds.xMax += objectPosition.x; bounds.yMax += objectPosition.y;

			return bounds.Contains(touchPos);
		}

		/// <summary>
		/// Unless an exclusive touch is active, lets gtEffectManager fill CurrentTouch, finds its
		/// list index and raises Down, plus sprite TouchDown on a sprite hit, on that object alone.
		/// It returns true only when the object is found in the list; otherwise HandleTouchDown
		/// goes on with normal hit-testing.
		/// </summary>
		private static bool HandleButtonTouch(Vector3 touchPos)
		{
			gtTouchEvent pEvent = null;
			Vector3 inputPosition = touchPos;

			if (!HasExclusiveTouch())
			{
				gtEffectManager.CheckButtonTouch(ref currentTouchInfo, touchPos);
			}
			else
			{
				return false;
			}

			if (currentTouchInfo.CurrentTouch == null)
			{
				return false;
			}

			if (currentTouchInfo.hasSpriteTouch && currentTouchInfo.CurrentTouch)
			{
				// Converted for the button's object the same way the normal path converts for the
				// selected object.
				inputPosition = touchPos;
				if (currentTouchInfo.CurrentTouch.IsHudElement)
				{
					inputPosition = GetInputPosition(gtCameraManager.Hud);
				}
				else if (currentTouchInfo.CurrentTouch.GameSceneCamera != null)
				{
					inputPosition = GetInputPosition(currentTouchInfo.CurrentTouch.GameSceneCamera);
				}

				// If no entry matches, CurrentSelection keeps its value from CheckButtonTouch,
				// which HandleTouchDown set to -1 beforehand.
				for (int loop = 0; loop < activeSceneObjectList.Count; ++loop)
				{
					if (activeSceneObjectList[loop] == currentTouchInfo.CurrentTouch)
					{
						currentTouchInfo.CurrentSelection = loop;
						break;
					}
				}
				
				if (currentTouchInfo.CurrentSelection != -1)
				{
					pEvent = new gtTouchEvent(ETouchEvent_Type.Down, inputPosition, currentTouchInfo.CurrentTouch.gameObject);
					
					currentTouchInfo.CurrentTouch.Raise(pEvent);

					SceneSpriteEvent spriteEvent = new SceneSpriteEvent(ESpriteEvent_Type.TouchDown,
						currentTouchInfo.CurrentTouch.gameObject, currentTouchInfo.spriteName, inputPosition);
					currentTouchInfo.CurrentTouch.Raise(spriteEvent);
					return true;
				}
			}
			else
			if (currentTouchInfo.CurrentTouch)
			{
				if (currentTouchInfo.CurrentTouch.IsHudElement)
				{
					touchPos = GetInputPosition(gtCameraManager.Hud);
				}
				else if (currentTouchInfo.CurrentTouch.GameSceneCamera != null)
				{
					touchPos = GetInputPosition(currentTouchInfo.CurrentTouch.GameSceneCamera);
				}
				
				for (int loop = 0; loop < activeSceneObjectList.Count; ++loop)
				{
					if (activeSceneObjectList[loop] == currentTouchInfo.CurrentTouch)
					{
						currentTouchInfo.CurrentSelection = loop;
						break;
					}
				}
				
				if (currentTouchInfo.CurrentSelection != -1)
				{
					pEvent = new gtTouchEvent(ETouchEvent_Type.Down, touchPos, currentTouchInfo.CurrentTouch.gameObject);
					currentTouchInfo.CurrentTouch.Raise(pEvent);
					return true;
				}
			}

			return false;
		}
	}
}
