/*
 * Fills one news feed row from a server newsfeed message. The outlet's display name and handle
 * come from static outlet metadata. The fame change sets the sign, colour and visibility of the
 * fan count. The message text is filled in through gtVariableTable after the release time, project
 * name and song name are stored there. The outlet image is requested from ImageCacheManager with
 * GetImageCb as the completion callback, which puts the texture on newsFeedImage; OnDestroy hands
 * that same delegate back to the cache.
 */
using UnityEngine;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;

public class NewsFeedItem : MonoBehaviour {
  [SerializeField]
  private UILabel socialMediaNameLbl;
  [SerializeField]
  private UILabel feedNameLbl;
  [SerializeField]
  private UILabel feedMessageLbl;
  [SerializeField]
  private UILabel fanCountLbl;
  [SerializeField]
  private UITexture newsFeedImage;

  private static readonly Color positiveFansColor = new Color(95f/255f, 249f/255f, 230f/255f); //#5FF9E6
  private static readonly Color negativeFansColor = new Color(209f/255f, 65f/255f, 65f/255f); 


    /// <summary>
    /// Assigns information from the server message to the news feed item gameObject.
    /// </summary>
    /// <param name="msg">The news feed information from the server.</param>
    /// <param name="callback">The callback to be triggered when the item is clicked.</param>
    public void AssignNewsInfo(AppProtos.UserNewsfeedData msg, EventDelegate callback)
    {
        // The outlet metadata looked up by msg.newsOutletId feeds both name labels and the image
        // request further down.
        AppProtos.NewsOutlet outletMetadata = StaticDataManager.Instance.NewsOutlet[msg.newsOutletId];
        socialMediaNameLbl.text = outletMetadata.displayName;

        feedNameLbl.text = ("@" + outletMetadata.feedName);

        string signPrefix = string.Empty;
        fanCountLbl.gameObject.SetActive(true);
        // Only positive values get an explicit sign, because a negative int already prints its
        // minus. Fame 12 shows "+12" in the teal colour, -5 shows "-5" in red, and 0 hides the
        // label while its text is still set to "0".
        if(msg.fame > 0) 
        { 
            signPrefix = "+";
            fanCountLbl.color = positiveFansColor; 
        }
        else if(msg.fame < 0)
        {
            fanCountLbl.color = negativeFansColor;  
        }
        else 
        { 
            fanCountLbl.gameObject.SetActive(false); 
        }
        fanCountLbl.text = signPrefix + msg.fame;

        // Do variable subtitution for release date and project name
        if(pellaNo.Objects.gtStaticComponent<pellaNo.Manager.ProjectManager>.Exists())
        {
            // The release time and project name are stored only when a ProjectManager instance
            // exists; the int release time is cast to uint for PrintTimeSpan.
            int releaseTime = pellaNo.Objects.gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.GetProjectReleaseTime(msg.projectId);
            gtVariableTable.SetString("ReleaseTime", WELBEREXUtilities.PrintTimeSpan((uint)releaseTime));

            pellaNo.GameSystems.SProjectDef projDef = pellaNo.Objects.gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.GetProjectDefById(msg.projectId);
            if(projDef != null && projDef.nameDesc != null)
            {
                gtVariableTable.SetString("projectname", projDef.nameDesc);
            }
        }

        if(msg.songTitleString != null)
        {
            gtVariableTable.SetString("songname", msg.songTitleString);
        }

        // The variables stored above must be set before this call for their placeholders in
        // msg.message to be replaced.
        feedMessageLbl.text = gtVariableTable.FillInString(msg.message);

        // load image
        ImageCacheManager.Instance.GetImage(outletMetadata.imageUrl, 
                                            (int)outletMetadata.version, 
                                            StaticDataManager.Instance.AssetBaseUrl + outletMetadata.imageUrl, 
                                            GetImageCb, 
                                            ImageCacheManager.CacheMode.ALLOW_STALE,
                                            false,
                                            null);

        // Refits the item's collider to its widgets after the label texts changed, so the
        // clickable area follows the new text sizes.
        NGUITools.UpdateWidgetCollider(gameObject);
    }

  private void OnDestroy()
  {
    // Passes RemoveRequest the same GetImageCb delegate that AssignNewsInfo gave to GetImage.
    ImageCacheManager.Instance.RemoveRequest(GetImageCb);
  }

  private void GetImageCb(ImageCacheManager.ImageCacheData data)
  {
    // A null texture means the load failed. The error is logged and the data goes to
    // ImageErrorHandler with this same callback and the ALLOW_STALE mode, while newsFeedImage
    // keeps its current texture.
    if(data.texture == null)
    {
      gtLogger.LogError("Could not download image ["+ data.cacheID +"] from [" + StaticDataManager.Instance.AssetBaseUrl + "] Error: " + data.error);
      ImageErrorHandler.Instance.HandleError(data, GetImageCb, ImageCacheManager.CacheMode.ALLOW_STALE, false);
      return;
    }

    // Clamp keeps the texture from repeating when it is sampled at its edges.
    data.texture.wrapMode = TextureWrapMode.Clamp;
	newsFeedImage.mainTexture = data.texture;
  }
}
