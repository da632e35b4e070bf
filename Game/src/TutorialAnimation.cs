using UnityEngine;

/// <summary>
/// A tutorial pointer prefab that follows a TutorialMarker, or sits at its local origin when there
/// is none.
/// </summary>
public class TutorialAnimation : MonoBehaviour
{
	
	TutorialMarker marker = null;

	#region RainbowSwipeAnimation
	static readonly string      rainbowSwipePrefabPath = "Prefabs/Tutorial/RainbowSwipe";

	/// <summary>
	/// Begins the rainbow swipe animation.
	/// </summary>
	/// <returns>The rainbow swipe animation.</returns>
	public static TutorialAnimation CreateRainbowSwipeAnimation( TutorialMarker animationMarker )
	{
		return CreateTutorialAnimation( rainbowSwipePrefabPath, animationMarker );
	}
	#endregion

	#region Arrow Animations

	static readonly string tutorialArrowUpPrefabPath    = "Prefabs/Tutorial/TutorialArrowUp";
	static readonly string tutorialArrowDownPrefabPath  = "Prefabs/Tutorial/TutorialArrowDown";
	static readonly string tutorialArrowLeftPrefabPath  = "Prefabs/Tutorial/TutorialArrowLeft";
	static readonly string tutorialArrowRightPrefabPath = "Prefabs/Tutorial/TutorialArrowRight";

	/// <summary>
	/// Begins the tutorial up arrow.  The arrow will continue until the animation gets destroyed.
	/// </summary>
	/// <returns>The tutorial arrow up animation.</returns>
	public static TutorialAnimation CreateTutorialArrowUpAnimation( TutorialMarker animationMarker )
	{
		return CreateTutorialAnimation( tutorialArrowUpPrefabPath, animationMarker );
	}

	/// <summary>
	/// Begins the tutorial down arrow.  The arrow will continue until the animation gets destroyed.
	/// </summary>
	/// <returns>The tutorial arrow down animation.</returns>
	public static TutorialAnimation CreateTutorialArrowDownAnimation( TutorialMarker animationMarker )
	{
		return CreateTutorialAnimation( tutorialArrowDownPrefabPath, animationMarker );
	}

	/// <summary>
	/// Begins the tutorial left arrow.  The arrow will continue until the animation gets destroyed.
	/// </summary>
	/// <returns>The tutorial arrow left animation.</returns>
	public static TutorialAnimation CreateTutorialArrowLeftAnimation( TutorialMarker animationMarker )
	{
		return CreateTutorialAnimation( tutorialArrowLeftPrefabPath, animationMarker );
	}

	/// <summary>
	/// Begins the tutorial right arrow.  The arrow will continue until the animation gets destroyed.
	/// </summary>
	/// <returns>The tutorial arrow right animation.</returns>
	public static TutorialAnimation CreateTutorialArrowRightAnimation( TutorialMarker animationMarker )
	{
		return CreateTutorialAnimation( tutorialArrowRightPrefabPath, animationMarker );
	}
	#endregion 

	/// <summary>
	/// Actual function for swapping in the prefab and activates it
	/// </summary>
	/// <returns>The tutorial animation.</returns>
	/// <param name="prefabPath">Prefab path.</param>
	static TutorialAnimation CreateTutorialAnimation( string prefabPath, TutorialMarker animationMarker )
	{
		TutorialAnimation tutorialAnimation = null;

		if ( animationMarker != null )
		{
			TutorialAnimation animationPrefab = (TutorialAnimation)Resources.Load( prefabPath, typeof( TutorialAnimation ) );
			
			if ( animationPrefab )
			{
				tutorialAnimation                 = TutorialAnimation.Instantiate<TutorialAnimation>( animationPrefab );
				// The new object copies the marker's layer and parent so it draws in the same
				// space as the marker.
				tutorialAnimation.gameObject.layer= animationMarker.gameObject.layer;
				tutorialAnimation.transform.parent= animationMarker.transform.parent;
				// Every child also takes the layer of the marker's parent, because the prefab's
				// own children keep their original layers.
				WELBEREXUtilities.SetLayerRecursively( tutorialAnimation.gameObject, animationMarker.transform.parent != null ? animationMarker.transform.parent.gameObject.layer : animationMarker.gameObject.layer );
				// The scale is reset after re-parenting, so the prefab appears at unit scale under
				// the new parent.
				tutorialAnimation.transform.localScale  = Vector3.one;
				tutorialAnimation.marker          = animationMarker;
			}
			else
			{
				gtLogger.LogError( "Unable to load tutorial animation " + prefabPath );
			}
		}
		else
		{
			gtLogger.LogError( "Unable to spawn tutorial animation " + prefabPath );
		}

		return tutorialAnimation;
	}


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Follows the marker's world position every frame, so a moving marker drags the animation
		// with it.
		if ( marker != null )
		{
			transform.position = marker.getPosition();
		}
		else
		{
			transform.localPosition = Vector3.zero;
		}
	}
}
