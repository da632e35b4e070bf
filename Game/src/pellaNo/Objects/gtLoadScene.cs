/*
 * Loading-screen behaviour that shows the game manager's loading message every frame and, once
 * loading ends, picks the next scene a single time. With no player or an unfinalized one, it plays
 * the cached intro movie full-screen and loads OpeningScene. Otherwise it starts global chat,
 * creates the player character, enables static HUDs and loads the last save location, and it
 * queues tutorial locations for download while the tutorial is unfinished. isChangingScenes keeps
 * Update from repeating this.
 */
using pellaNo.Manager;
using pellaNo.UI;
using UnityEngine;

namespace pellaNo.Objects
{
public class gtLoadScene : MonoBehaviour
{
	protected bool isChangingScenes;

	public pellaNo.UI.gtUIText hintText;
	public pellaNo.UI.gtUIText loadingText;
	
	public virtual void Start()
	{
        // Start is called by hand on each assigned text component.
        if (hintText != null)
            hintText.Start();

        if (loadingText != null)
			loadingText.Start();
	}

	public virtual void Update()
	{
		if (loadingText != null && loadingText.text != null)
		{
			// gtGameManager.instance is read without a null check here and below, so it must exist
			// while this runs.
			loadingText.text.text = gtGameManager.instance.GetLoadingMessage();
		}
		if (!gtGameManager.instance.IsLoading && !isChangingScenes)
		    LoadRelativeScene();
	}

	private void LoadRelativeScene()
	{
		if (WELBEREXGameManager.Instance.Player == null || !WELBEREXGameManager.Instance.Player.IsFinalized)
		{
			WELBEREXAnalyticsManager.Instance.IntroVideoStart();
			
			string movieFileName   = "intro.mp4";
			string movieCachedPath = System.IO.Path.Combine("file://" + Application.persistentDataPath, "movies/" + movieFileName);
			Handheld.PlayFullScreenMovie(movieCachedPath, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
			
			Application.LoadLevel("OpeningScene"); //change scene to OpeningScene
			
			WELBEREXAnalyticsManager.Instance.IntroVideoComplete();
			// Setting this stops Update from calling LoadRelativeScene again.
			isChangingScenes = true;
			return;
		}
		else	// Skip intro video, already played/skipped it
		{
            ChatManager.Instance.StartGlobalChat();

		    WELBEREXGameManager.Instance.Player.CreatePlayerCharacter(WELBEREXGameManager.Instance.Player.Gender);

            HudManager.Instance.EnableStaticHuds();
	        gtGameManager.instance.LoadLastSaveLocation();
            isChangingScenes = true;

			if( false == WELBEREXTutorialManager.Instance.IsTutorialFinished() )
			{
				// Add in tutorial location to be downloaded so we don't have to mess with tutorial manager internals much
				gtGameManager.instance.AddTutorialLocationsToDownload();
			}
        }
	}
}
}
