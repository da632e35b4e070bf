/*
 * Makes sure the intro and tutorial movies are stored locally before the boot moves on to getting
 * friends. Enter queues both entries using URLs built from the asset base URL. Update handles one
 * entry at a time: it starts a download only when the file is missing and no download is pending,
 * and it counts a file that already exists as an immediate success. Success moves to the next
 * entry and requests the switch once every movie is done. Failure logs the error and passes the
 * current entry and the same callbacks to the storage error handler.
 */
using System.Collections.Generic;

public class StateDownloadMovies : State
{
    private int moviesDownloaded = 0;
    /// <summary>
    /// Blocks Update from starting a second download while one is still in flight.
    /// </summary>
    private bool downloading = false;

	//URL of the file - will be agumented by core location
	private	List<MovieData>	movies = new List<MovieData>( 2 );
	private sealed class MovieData
	{
		public string url = string.Empty;
		public string saveAs = string.Empty;
	}

    public StateDownloadMovies()
    {
    }

    public override void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();

		MovieData data = new MovieData();
		data.url = StaticDataManager.Instance.AssetBaseUrl + "movies/720_intro.mp4";
		data.saveAs = "movies/intro.mp4";
		movies.Add( data );
		
		data = new MovieData();
		data.url = StaticDataManager.Instance.AssetBaseUrl + "movies/720_tutorial.mp4";
		data.saveAs = "movies/tutorial.mp4";
		movies.Add( data );

        LocalStorageUtil.MakeDir("movies");
    }

    public override void Update(float dt)
    {
        if (!downloading)
        {
            if (!LocalStorageUtil.Exists(movies[moviesDownloaded].saveAs))
            {
                downloading = true;
                LocalStorageUtil.SharedInstance.Download(movies[moviesDownloaded].url,
                        movies[moviesDownloaded].saveAs, Success, Failure);
            }
            else
            {
                // Example: if both files exist, the first frame moves the index from 0 to 1 and
                // the second frame reaches 2, which equals Count and triggers the switch.
                Success(null);
            }
        }
    }

    public override void Exit(State nextState)
    {
    }

    public void Success(FileDetails fileDetails)
    {
        downloading = false;
        moviesDownloaded++;

        if (moviesDownloaded == movies.Count)
        {
            manager.RequestSwitch((int)BootFSM.StateTransition.GO_GET_FRIENDS);
        }
    }

    public void Failure(string error, LocalStorageUtil.ErrorCodeType errorCode)
    {
        gtLogger.LogError("Error getting movies [" + error + "]");

        // This reuses the current index, so a recovered download resumes the same movie.
        LocalStorageErrorHandler.HandleError(errorCode, movies[moviesDownloaded].url, movies[moviesDownloaded].saveAs, Success, Failure);
    }
}
