/*
 * Plain data for one news feed entry, filled field by field after the empty constructor; the song
 * name defaults to "ERR" and fame to zero.
 */
using UnityEngine;
using AppProtos;

public class FeedMessage
{
    public string socialMediaName;
    public string feedName;
    public string newsIconAsset;
    public int newsIconAssetVersion;
    public string messageTag;
    public string messageText;
    public int numFansGained;
    public NewsOutletMessage.Type type;
    public string associatedSongName = "ERR";
    public int fame = 0;

    public FeedMessage()
    {

    }
}
