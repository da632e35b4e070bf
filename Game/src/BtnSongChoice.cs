/*
 * Shows one leaderboard song as a button: AssignSong keeps the song and shows its localized name
 * and inspiration sprite, then swaps in the callback.
 */
using UnityEngine;

public class BtnSongChoice : MonoBehaviour 
{
    #region member variables
    [SerializeField]
    private UILabel nameLabel;

    [SerializeField]
    private UISprite inspirationTypeImg;

	[SerializeField]
	private UIButton button;
	
	public AppProtos.SongLeaderboardPosition Song
	{
		get;
		private set;
	}
	#endregion
	
	#region new functions
	public void AssignSong(AppProtos.SongLeaderboardPosition song, EventDelegate callback)
	{
        Song = song;
        nameLabel.text = Localization.Get(song.songName);
        // Setting the callback's first parameter to this button lets the handler read Song; the
        // callback must declare at least one parameter.
        callback.parameters[0].value = this;
		if(button.onClick.Count > 0)
		{
			button.onClick.Clear();
		}
        inspirationTypeImg.spriteName = WELBEREXGameManager.Instance.Player.PlayerInspiration.GetInspirationWithType(song.inspiration).ImageName;
        EventDelegate.Add(button.onClick, callback, false);
	}
	#endregion
	
}
