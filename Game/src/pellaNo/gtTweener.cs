/*
 * Static registry that drives tweens: Create must run before AddTween, which throws otherwise, and
 * before the lookup methods. AddTween returns the existing tween for a scene object unless
 * duplicates are allowed, and registers a destroy listener that removes tweens for the destroyed
 * target. Update advances tweens with game or fixed game time, then removes those whose end time
 * has passed or that report dead, calling Finish on each. Lookups and removals match either the
 * tweenable object or its GameObject.
 */
using System.Collections.Generic;
using pellaNo;
using pellaNo.Objects;

namespace pellaNo
{
	public static class gtTweener
	{
		private static bool allowDuplicateTweens = false;
		private static List<gtTweenObject> tweenObjectList = null;

		public enum ETweenType
		{
			X = 0,
			Y = 1,
			Alpha = 2,
			Fade = 3,
			ScaleX = 4,
			ScaleY = 5,
			Dims = 6,
			Custom = 7,
			Colour = 8,
			Curved = 9,
			Count = 10
		}

		public enum EProgressStyle
		{
			Linear = 0,
			Cubic = 1,
			EaseIn = 2,
			EaseOut = 3,
			EaseInOut = 4,
		}
		
		public enum EEffectType
		{
			Sine = 0,
			HalfSine = 1,
			Bounce = 2,
			UpDown = 3,
			None = 4
		}
		
		public enum ESpaceType
		{
			Local = 0,
			Global = 1
		}
		
		public static bool AllowDuplicateTweens
		{
			get{ return allowDuplicateTweens; }
			set{ allowDuplicateTweens = value; }
		}

		public static void Create()
		{
			tweenObjectList = new List<gtTweenObject>();
		}
		
		public static gtTweenObject AddTween(IGtTweenable sceneObject, double durationMS, EProgressStyle progressStyle = EProgressStyle.Linear, bool useFixedTime = false)
		{
			if(tweenObjectList == null)
			{
				throw new gtTweenException("gtTweener wasn't created.", BlErrorCode.kBadOperation);
			}

			// In that case the existing tween is returned as is; the new duration, style and time
			// flag are ignored.
			if(!allowDuplicateTweens)
			{
				for(int i = 0; i < tweenObjectList.Count; ++i)
				{
					if(tweenObjectList[i].SceneObject == sceneObject)
					{
						return tweenObjectList[i];
					}
				}
			}

			gtTweenObject sceneObjTween = new gtTweenObject(sceneObject, durationMS, useFixedTime);
			tweenObjectList.Add(sceneObjTween);
			sceneObjTween.SetProgressStyle(progressStyle);
			// Removing before adding leaves one destroy listener even when the object is tweened
			// again.
			sceneObjTween.SceneObject.RemoveDestroyListener(null, OnDestroy);
			sceneObjTween.SceneObject.AddDestroyListener(null, OnDestroy);
			return sceneObjTween;
		}

		/// <summary>
		/// Returns -1 when no tween targets the object.
		/// </summary>
		public static int GetTweenObjectIndex(IGtTweenable gameObject)
		{
			for (int i = 0; i < tweenObjectList.Count; ++i)
			{
				if (tweenObjectList[i].SceneObject == gameObject)
				{
					return i;
				}
			}

			return -1;
		}
		
		public static int GetTweenObjectIndex(UnityEngine.GameObject gameObject)
		{
			for (int i = 0; i < tweenObjectList.Count; ++i)
			{
				if (tweenObjectList[i].GetGameObject() == gameObject)
				{
					return i;
				}
			}
			
			return -1;
		}
		
		public static bool HasTween(IGtTweenable gameObject)
		{
			for(int i = 0; i < tweenObjectList.Count; ++i)
			{
				if(tweenObjectList[i].SceneObject == gameObject)
				{
					return true;
				}
			}
			return false;
		}

		public static bool HasTween(UnityEngine.GameObject gameObject)
		{
			for(int i = 0; i < tweenObjectList.Count; ++i)
			{
				if(tweenObjectList[i].GetGameObject() == gameObject)
				{
					return true;
				}
			}
			return false;
		}

		public static void RemoveTween(IGtTweenable sceneObject)
		{
			if(sceneObject == null)
			{
				return;
			}
				
			// After each removal the scan restarts from the front, because removing shifts later
			// entries.
			bool somethingChanged = true;
			while(somethingChanged)
			{
				somethingChanged = false;
				for(int i = 0; i < tweenObjectList.Count; ++i)
				{
					if( tweenObjectList[i] == null || tweenObjectList[i].SceneObject == sceneObject)
					{
						somethingChanged = true;
						if(tweenObjectList[i] != null)
						{
							tweenObjectList[i].Finish();
							RemoveTween(tweenObjectList[i]);
						}
						break;
					}
				}
			}
		}

		public static void RemoveTween(UnityEngine.GameObject sceneObject)
		{
			if(sceneObject == null)
			{
				return;
			}
			
			bool somethingChanged = true;
			while(somethingChanged)
			{
				somethingChanged = false;
				for(int i = 0; i < tweenObjectList.Count; ++i)
				{
					// This overload also drops tweens whose GameObject is gone, without calling
					// Finish on them.
					if( tweenObjectList[i] == null || tweenObjectList[i].GetGameObject() == null )
					{
						somethingChanged = true;
						RemoveTween(tweenObjectList[i]);
						break;
					}

					if( tweenObjectList[i].GetGameObject() == sceneObject)
					{
						somethingChanged = true;
						RemoveTween(tweenObjectList[i]);
						break;
					}
				}
			}
		}
		
		/*
		 * Updates the sprite tweener. Simple funciton to update all the sprites
		 */
		public static void Update()
		{
			double currentTime = gtTimer.CurrentGameTime;
			gtTweenObject sceneObjTween = null;

			for (int i = 0; i < tweenObjectList.Count; ++i)
			{
				sceneObjTween = tweenObjectList[i];
				currentTime = gtTimer.CurrentGameTime;
				// Each tween chooses its own clock: fixed game time when it was created with
				// useFixedTime, otherwise game time.
				if (sceneObjTween.UseFixedUpdateTime)
				{
					currentTime = gtTimer.CurrentFixedGameTime;
				}

				// A tween that reports done is removed and Update returns at once, so later tweens
				// are not advanced and the end-time sweep below does not run this call.
				if (sceneObjTween.HandleTween(currentTime))
				{
					RemoveTween(sceneObjTween);
					return;
				}
			}

			bool somethingChanged = true;
			while(somethingChanged)
			{
				somethingChanged = false;
				for(int i = 0; i < tweenObjectList.Count; ++i)
				{
					sceneObjTween = tweenObjectList[i];
					currentTime = gtTimer.CurrentGameTime;
					if(sceneObjTween.UseFixedUpdateTime)
					{
						currentTime = gtTimer.CurrentFixedGameTime;	
					}
						
					// A tween stays while the clock is before its EndTime and it is not dead: with
					// EndTime 5000, time 4999 keeps it and 5000 removes it.
					if (currentTime < sceneObjTween.EndTime && !sceneObjTween.IsDeadTween())
					{
						continue;
					}
					
					RemoveTween(sceneObjTween);
					// The tween is removed first and then finished; the scan restarts because the
					// list shrank.
					sceneObjTween.Finish();
					somethingChanged = true;
					break;
				}
			}
		}
		
		private static void RemoveTween(gtTweenObject tweenObject)
		{
			tweenObjectList.Remove(tweenObject);
		}

		/// <summary>
		/// Destroy listener registered by AddTween: it drops the tweens of the destroyed event
		/// target.
		/// </summary>
		private static void OnDestroy(gtEvent pEvent)
		{
			RemoveTween(pEvent.Target);
		}
	}
}
