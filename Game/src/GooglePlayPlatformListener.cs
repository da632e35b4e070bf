using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Receives string callbacks from the GooglePlayConnectAndroid Java wrapper and hands parsed
/// results to one-shot callbacks that the caller sets before each request.
/// </summary>
public class GooglePlayPlatformListener : MonoBehaviour 
{
	public static GooglePlayPlatformListener instance;
	private void Awake()
	{
		// This runs on every copy before Start resolves duplicates. A duplicate loses only this
		// component, and its GameObject stays alive across scene loads.
		DontDestroyOnLoad(transform.gameObject);
	}
	private void Start()
	{
		if(instance == null)
		{
			// The first instance to reach Start wins. Callbacks must be set on this one, because
			// the plugin's messages are handled by whichever copy receives them.
			instance = this;
		}
		else
		{
			Destroy(this);
		}
	}
	
	// Handling the callback from the GooglePlayconnectAndroid Java wrapper
	public void Validate(string status)
	{
		// Status "0" passes true, and "1" or "2" pass false. Any other status skips the callback,
		// but it is still cleared, so each request gets at most one answer.
		if(validateCallback != null)
		{
			switch(status)
			{
			case "0":
				validateCallback(true);
				break;
			case "1":
			case "2":
				validateCallback(false);
				break;
			default:
				break;
			}
			validateCallback = null;
		}
	}
	
	public Action<bool> validateCallback;

	
	#region Callbacks from GooglePlayConnectAndroid
	/// <summary>
	/// Serves only one pending callback per call, in the order achievements, then descriptions,
	/// then scores. If several are set, this data goes to the first and the others keep waiting. If
	/// none is set, the data is dropped.
	/// </summary>
	public void Listen(string data)
	{
		if(achievementCallback != null)
		{
			//Get the data from the w4ndroid plugin
			List<IAchievement> achievements = new List<IAchievement>();
			//setup a list to hold all the Achievements received
			
			foreach(string achievementConcat in data.Split('~'))
			{
				// Each '~'-separated chunk may yield several records. Keys missing from a record
				// leave the default values: empty strings, zero and false.
				foreach(Dictionary<string, object> achievementJSON in JSONHelper.JsonToDictionary(achievementConcat))
				{
					GooglePlayAchievement ach = new GooglePlayAchievement();
					object id;
					if(achievementJSON.TryGetValue("id", out id))
					{
						ach.id = (string)id;
					}
					object percentCompleted;
					if(achievementJSON.TryGetValue("percentCompleted", out percentCompleted))
					{
						// A direct unboxing cast, so it needs a boxed double. A boxed long or int
						// throws InvalidCastException, and the callback then stays set because
						// clearing happens afterwards.
						ach.percentCompleted = (double)percentCompleted;
					}
					object completed;
					if(achievementJSON.TryGetValue("completed", out completed))
					{
						ach.completed = (bool)completed;
					}
					object hidden;
					if(achievementJSON.TryGetValue("hidden", out hidden))
					{
						ach.hidden = (bool)hidden;
					}
					object lastReportedDate;
					if(achievementJSON.TryGetValue("lastReportedDate", out lastReportedDate))
					{
						ach._lastReportedDate = ach._lastReportedDate.AddMilliseconds((double)lastReportedDate).ToLocalTime();
					}
					achievements.Add(ach);
				}
			}
			//call the success callback passing the achievements as an array
			achievementCallback(achievements.ToArray());
			
			//Reset the callback so it cannot be called again by the plugin
			achievementCallback = null;
		}
		//if we have a callback set for the Achievement Descriptions, proceed
		else if(achievementDescriptionCallback != null)
		{
			
			//setup a list to hold all the Achievement Descriptions received
			List<IAchievementDescription> achievementDescriptions = new List<IAchievementDescription>();
			
			foreach(string achievementDescriptionConcat in data.Split('~'))
			foreach(Dictionary<string, object> achievementDescriptionJSON in JSONHelper.JsonToDictionary(achievementDescriptionConcat))
			{
				GooglePlayAchievementDescription achDesc = new GooglePlayAchievementDescription();
				object id;
				if(achievementDescriptionJSON.TryGetValue("id", out id))
				{
					achDesc.id = (string)id;
				}
				object title;
				if(achievementDescriptionJSON.TryGetValue("title", out title))
				{
					achDesc.title = (string)title;
				}
				object achievedDescription;
				if(achievementDescriptionJSON.TryGetValue("achievedDescription", out achievedDescription))
				{
					achDesc.achievedDescription = (string)achievedDescription;
				}
				object unachievedDescription;
				if(achievementDescriptionJSON.TryGetValue("unachievedDescription", out unachievedDescription))
				{
					achDesc.unachievedDescription = (string)unachievedDescription;
				}
				object hidden;
				if(achievementDescriptionJSON.TryGetValue("hidden", out hidden))
				{
					achDesc.hidden = (bool)hidden;
				}
				object points;
				if(achievementDescriptionJSON.TryGetValue("points", out points))
				{
					// Needs a boxed int exactly. The same rule holds for the long and int casts in
					// the score branch.
					achDesc.points = (int)points;
				}
				achievementDescriptions.Add(achDesc);
			}
			
			//call the success callback passing the achievement descriptions as an array
			achievementDescriptionCallback(achievementDescriptions.ToArray());
			
			//Reset the callback so it cannot be called again by the plugin
			achievementDescriptionCallback = null;
		}
		//if we have a callback set for the Scores, proceed
		else if(scoreCallback != null)
		{
			//setup a list to hold all the Scores received
			List<IScore> scores = new List<IScore>();
			
			foreach(string scoreConcat in data.Split('~'))
			foreach(Dictionary<string, object> scoreJSON in JSONHelper.JsonToDictionary(scoreConcat))
			{
				GooglePlayScore score = new GooglePlayScore();
				object leaderboardID;
				if(scoreJSON.TryGetValue("leaderboardID", out leaderboardID))
				{
					score.leaderboardID = (string)leaderboardID;
				}
				object value;
				if(scoreJSON.TryGetValue("value", out value))
				{
					// Needs a boxed long. A boxed int or double here throws before the callback is
					// called or cleared.
					score.value = (long)value;
				}
				object date;
				if(scoreJSON.TryGetValue("date", out date))
				{
					score._date = score._date.AddMilliseconds((double)date).ToLocalTime();
				}
				object formattedValue;
				if(scoreJSON.TryGetValue("formattedValue", out formattedValue))
				{
					score.formattedValue = (string)formattedValue;
				}
				object userID;
				if(scoreJSON.TryGetValue("userID", out userID))
				{
					score.userID = (string)userID;
				}
				object rank;
				if(scoreJSON.TryGetValue("rank", out rank))
				{
					score.rank = (int)rank;
				}
				scores.Add(score);
			}
			
			//call the success callback passing the scores as an array
			scoreCallback(scores.ToArray());
			
			//Reset the callback so it cannot be called again by the plugin
			scoreCallback = null;
		}
	}
	#endregion
	
	#region Action<IAchievement[]> achievementCallback
	//callback to process the Achievements after they are loaded
	public Action<IAchievement[]> achievementCallback;
	#endregion
	#region Action<IAchievementDescription[]> achievementDescriptionCallback
	//callback to process the Achievement Descriptions after they are loaded
	public Action<IAchievementDescription[]> achievementDescriptionCallback;
	#endregion
	#region Action<IScore[]> scoreCallback
	//callback to process the Scores after they are loaded
	public Action<IScore[]> scoreCallback;
	#endregion
	
	#region GooglePlayAchievement  : IAchievement
	//a list of Achievements that can be reported and loaded through the Social API's
	public class GooglePlayAchievement  : IAchievement
	{
		#region string id
		//the ID for reporting and loading achievements from the google play service
		private string _id = string.Empty;
		/// <summary>
		/// The empty-string default is what a record without an "id" key keeps.
		/// </summary>
		public string id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		#endregion
		#region double percentCompleted
		//the progress % that has been completed
		private double _percentCompleted = 0;
		/// <summary>
		/// Stored as given. Nothing here checks that the value matches the completed flag.
		/// </summary>
		public double percentCompleted
		{
			get
			{
				return _percentCompleted;
			}
			set
			{
				_percentCompleted = value;
			}
		}
		#endregion
		#region bool completed
		//is this achievemnt complete
		private bool _completed = false;
		public bool completed
		{
			get
			{
				return _completed;
			}
			set
			{
				_completed = value;
			}
		}
		#endregion
		#region bool hidden
		//is this acheivement hidden in the google achievemnts list
		private bool _hidden = false;
		public bool hidden
		{
			get
			{
				return _hidden;
			}
			set
			{
				_hidden = value;
			}
		}
		#endregion
		#region DateTime lastReportedDate
		//the date this achievemnt was last updated
		internal DateTime _lastReportedDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		public DateTime lastReportedDate
		{
			get
			{
				return _lastReportedDate;
			}
		}
		#endregion
		#region ReportProgress(Action<bool> callback)
		//report progress% on this achievemnt
		public void ReportProgress(Action<bool> callback)
		{
		}
		#endregion
	}
	#endregion
	
	#region GooglePlayAchievementDescription  : IAchievementDescription
	//the Achivement Descriptions available to load from the Social API
	public class GooglePlayAchievementDescription  : IAchievementDescription
	{
		#region string id
		//the id of this achievement, for reporting progress and getting it's details
		private string _id = string.Empty;
		public string id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		#endregion
		#region string title
		//the title of this achievement
		private string _title = string.Empty;
		public string title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
			}
		}
		#endregion
		#region Texture2D image
		//the image that is related to this achievement
		private Texture2D _image = null;
		public Texture2D image
		{
			get
			{
				return _image;
			}
		}
		#endregion
		#region string achievedDescription
		//the description of this achievement once complete
		private string _achievedDescription = string.Empty;
		public string achievedDescription
		{
			get
			{
				return _achievedDescription;
			}
			set
			{
				_achievedDescription = value;
			}
		}
		#endregion
		#region string unachievedDescription
		//the description of this achievement until completion
		private string _unachievedDescription = string.Empty;
		public string unachievedDescription
		{
			get
			{
				return _unachievedDescription;
			}
			set
			{
				_unachievedDescription = value;
			}
		}
		#endregion
		#region bool hidden
		//is this achievement shown or hidden in the achievement list
		private bool _hidden = false;
		public bool hidden
		{
			get
			{
				return _hidden;
			}
			set
			{
				_hidden = value;
			}
		}
		#endregion
		#region int points
		//the points value of this achievement
		private int _points = 0;
		public int points
		{
			get
			{
				return _points;
			}
			set
			{
				_points = value;
			}
		}
		#endregion
	}
	#endregion
	#region GooglePlayScore  : IScore
	//the Scores reported and loaded to and from the Social API
	public class GooglePlayScore  : IScore
	{
		#region string leaderboardID
		//the id of the leaderboard this score is posted towards, for reporting and getting it's details
		private string _leaderboardID = string.Empty;
		/// <summary>
		/// An empty string means the record had no "leaderboardID" key.
		/// </summary>
		public string leaderboardID
		{
			get
			{
				return _leaderboardID;
			}
			set
			{
				_leaderboardID = value;
			}
		}
		#endregion
		#region long value
		//the score itself
		private long _value = 0;
		public long value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		#endregion
		#region DateTime date
		//the date the score was posted
		internal DateTime _date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		public DateTime date
		{
			get
			{
				return _date;
			}
		}
		#endregion
		#region string formattedValue
		//a string formatted version of the score, should it need to be localized
		private string _formattedValue = string.Empty;
		public string formattedValue
		{
			get
			{
				return _formattedValue;
			}
			set
			{
				_formattedValue = value;
			}
		}
		#endregion
		#region string userID
		//the user reporting the score
		private string _userID = string.Empty;
		public string userID
		{
			get
			{
				return _userID;
			}
			set
			{
				_userID = value;
			}
		}
		#endregion
		#region int rank
		//the users current rank for this score
		private int _rank = 0;
		/// <summary>
		/// Zero means the record had no "rank" key.
		/// </summary>
		public int rank
		{
			get
			{
				return _rank;
			}
			set
			{
				_rank = value;
			}
		}
		#endregion
		#region ReportScore(Action<bool> callback)
		//report a Score to the current leaderboard entry
		public void ReportScore(Action<bool> callback)
		{
		}
		#endregion
	}
	#endregion
}
