using System.Collections.Generic;
using AppProtos;
using pellaNo.GameSystems;

/// <summary>
/// Offers song titles from the titles the server sent for the current project, one after the
/// other; with none left it gives a localized placeholder.
/// </summary>
public class SongTitleGenerator
{
	private static SongTitleGenerator _instance;

	public static SongTitleGenerator Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new SongTitleGenerator();
			}
			return _instance;
		}
	}

	public string getSongTitle()
	{
		ProjectInstance project = pellaNo.Manager.ProjectManager.Instance != null ? pellaNo.Manager.ProjectManager.Instance.CurrActiveProject : null;
		if (project != null && project.songTitles != null && project.songTitles.Count > 0)
		{
			SongTitle title = project.songTitles.Dequeue();
			project.basicData.songTitle = title;
			return title.title;
		}
		return Localization.Get("LOC_UI_UNTITLED_SONG");
	}
}
