/*
 * Defines the data shapes for projects: a file header read field by field from a `gtBuffer`,
 * static definition records, and the runtime `ProjectInstance` with its save and load wrappers.
 * `ProjectInstanceSerializeData.SerializeOut` writes `basicData` first, then the definition name,
 * role id, the fixed-size var and NPC arrays, a task count and raw task bytes. `SerializeIn` reads
 * the same fields back in the same order. Each array's length comes from a constant on
 * `ProjectInstance` or `ProjectManager`, so the writer and reader must share those constants. A
 * change to any field's order or size on one side breaks the other.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using pellaNo.Manager;
using pellaNo.Serialization;
using AppProtos;

#endregion

namespace pellaNo.GameSystems
{

    #region ProjectDefinition Structures

    /// <summary>
    /// Binary header of a project definition file; `ProcessData` reads it strictly in declaration
    /// order, one value per field.
    /// </summary>
    public class SProjectDefFileHeader
    {
        public int nameLoc;
        public int nameDescLoc;
        public int music;
        public EProjectType projectType;
        public bool isRandomlyAssigned;
        public bool noFailAudition;
        public bool awardBait;
        public int numVars;
        public int numNpcs;
        public int numAuditionPlacedNpcs;
        public int numWorkingPlacedNpcs;
        public int minProjectDuration;
        public int maxProjectDuration;
        public int projectDurationTimeType;
        public int auditionScene;
        public int auditionOnLoadCmdListLoc;
        public int auditionOnCompleteCmdListLoc;
        public int auditionDialogueNpcIndex;
        public int auditionDialogueCmdListLoc;
        public int auditionDialogueTextLoc;
        public int[] workingScenes;
        public int numWorkingScenes;
        public int workingOnLoadCmdListLoc;
        public int workingOnCompleteCmdListLoc;
        public int numTaskGroups;
        public int numWorkingHelpers;
		public int roleName;

        public SProjectDefFileHeader( gtBuffer buffer )
        {
            // Allocated before `ProcessData` because the reader fills it by index.
            workingScenes = new int[ProjectManager.kMaxWorkingScenes];
            ProcessData( buffer );
        }

        private void ProcessData( gtBuffer buffer )
        {
            nameLoc = buffer.ReadInt32();
            nameDescLoc = buffer.ReadInt32();
            music = buffer.ReadInt32();
            // An enum cast does not validate, so an unknown int is kept as a raw `EProjectType`
            // value.
            projectType = ( EProjectType )buffer.ReadInt32();
            isRandomlyAssigned = buffer.ReadBlBool();
            noFailAudition = buffer.ReadBlBool();
            awardBait = buffer.ReadBlBool();
            numVars = buffer.ReadInt32();
            numNpcs = buffer.ReadInt32();
            numAuditionPlacedNpcs = buffer.ReadInt32();
            numWorkingPlacedNpcs = buffer.ReadInt32();

            minProjectDuration = buffer.ReadInt32();
            maxProjectDuration = buffer.ReadInt32();
            projectDurationTimeType = buffer.ReadInt32();

            auditionScene = buffer.ReadInt32();
            auditionOnLoadCmdListLoc = buffer.ReadInt32();
            auditionOnCompleteCmdListLoc = buffer.ReadInt32();

            auditionDialogueNpcIndex = buffer.ReadInt32();
            auditionDialogueCmdListLoc = buffer.ReadInt32();
            auditionDialogueTextLoc = buffer.ReadInt32();

            // Always reads `kMaxWorkingScenes` slots whatever `numWorkingScenes` is, then the
            // count itself, so unused slots still take space in the file.
            for ( int i = 0; i < ProjectManager.kMaxWorkingScenes; ++i )
                workingScenes[i] = buffer.ReadInt32();
            numWorkingScenes = buffer.ReadInt32();

            workingOnLoadCmdListLoc = buffer.ReadInt32();
            workingOnCompleteCmdListLoc = buffer.ReadInt32();
            numTaskGroups = buffer.ReadInt32();
            numWorkingHelpers = buffer.ReadInt32();

			roleName = buffer.ReadInt32();
		}
    }

    public class SProjectVar
    {
        public int varName;
        public string val;
    }

    public class SProjectSceneVar
    {
        public int varName;
        public int val;
    }

    public class SProjectStageScene
    {
        /// <summary>
        /// `name` is compared with `Application.loadedLevelName` when leaving a room fails the
        /// active project.
        /// </summary>
        public int id;
        public string name;
        public string displayName;
        public int hashName;
    }

    public class SProjectStage
    {
        public List<SProjectStageScene> scenes;
        public int numScenes;
        public string onLoadCmdList;
        public string onCompleteCmdList;
    }

    /// <summary>
    /// Defaults used when a definition supplies no audition dialogue text: "Ready?", "Start!",
    /// "Cancel" and white colours.
    /// </summary>
    public class AuditionDialogue
    {
        public string npcName = string.Empty;
    public string body = "Ready?";
    public string command = string.Empty;
    public string confirmText = "Start!";
    public UnityEngine.Color confirmColor = UnityEngine.Color.white;
    public string cancelText = "Cancel";
    public UnityEngine.Color cancelColor = UnityEngine.Color.white;
    }

    public class SProjectTaskGroup
    {
        public int groupName;
        public EProjectGroupDisplayType displayType;
        public int displayAmt;
    }

    /// <summary>
    /// Per-level bounds for audition scores; `showThreshold` is hidden from the Inspector.
    /// </summary>
    [Serializable]
    public class SAuditionThreshold
    {
        public int level;
        public int minProfessional;
        public int maxProfessional;
        public int minRomance;
        public int maxRomance;
        [UnityEngine.HideInInspector]
        public bool showThreshold;
    }

    /// <summary>
    /// Static description of a project shared by its instances; its two stages list scene names and
    /// command lists.
    /// </summary>
    public class SProjectDef
    {
		public int projectId;
        public string name;
        public int nameHash;
		public string songTitleOverride;
		public int newsOutletId;

		// News mods
		public string completionFeedMessage;

        public string nameDesc;
        public int music;
        public EProjectType projectType;
        public bool isRandomlyAssigned;
        public bool noFailAudition;
        public bool awardBait;
        public int numTaskGroups;
        public int minProjectDuration;
        public int maxProjectDuration;
        public int projectDurationTimeType;
        public SProjectStage auditionStage;
        public AuditionDialogue auditionDialogue;
        public SProjectStage workingStage;
        public List<SProjectTaskGroup> pTaskGroups = new List<SProjectTaskGroup>();
		public InspirationTypeEnum songTypeOverride = InspirationTypeEnum.None;
		public int roleName;
		public int priority;

        public int id; // <-- unique id (int id = pProjectDef - kManager.Pool.start)

        /// <summary>
        /// Returns the stored count, not `scenes.Count`, so the two must be kept in step.
        /// </summary>
        public int GetNumWorkingScenes( )
        {
            return workingStage.numScenes;
        }
        /// <summary>
        /// An index at or past `numScenes` gives an empty string, e.g. `numScenes` 3 and index 3. A
        /// negative index reaches the list indexer, which throws `ArgumentOutOfRangeException`.
        /// </summary>
        public string GetWorkingSceneName( int index )
        {
            string result = string.Empty;
            if ( index < workingStage.numScenes )
                result = workingStage.scenes[index].name;
            return result;
        }
    }

    /// <summary>
    /// One helper slot's state and event time, stored in
    /// `ProjectInstanceBasicData.helperNodeStuff`.
    /// </summary>
    public class SHelperNodeStuff
    {
        public int helperId;
        public EProjectHelperNodeState nodeState;
        public double eventTime;
    }


    public class SProjectReward
    {
        public int amount;
        public AwardableEnum type;
		public uint rewardId;
    }

    public class SProjectRewardScale
    {
        public float scale;
    }

	/// <summary>
	/// Role settings: level gate, fame range, duration, target performance and fame reward range,
	/// plus item rewards.
	/// </summary>
	public class SProjectRole
	{
		public int id;
		public string name;

		public int levelReq;

		public int fameMin;
		public int fameMax;

		public int timeSeconds;
		public int targetPerformance;

		public float fameRewardMin;
		public float fameRewardMax;

		public int numProjectRewards;
		public List<ItemAwarded> projectRewards;
	}

    #endregion

    #region ProjectDefinition Instantiated

    /// <summary>
    /// Per-instance state saved and restored through the buffer; `SerializeOut` and `SerializeIn`
    /// must list fields in identical order and sizes.
    /// </summary>
    [Serializable]
    public class ProjectInstanceBasicData : IGtSerializable
    {
        public int uniqueId;                      // unique identifier to assign to this project
        public int stage;							// current instance stage
        public int lastStartedStage;				// this stage may be different based on when things are displayed/completed
        public int state;
		public SongTitle songTitle;					// composed as a project spawn
        public int themeId;                       // graphic id for theme
        public bool hasStarnews;                  // starnews attached to this project
        public bool hasOpening;                   // opening event attached
        public double stageStartedTime;           // time this project started the working stage

        public uint workingStageDuration;         // total amount of time to complete this stage
        public uint openingTimeDelay;             // time delay before opening happens.

        public float performanceRating;           // amount of total performance to propagate
        public float targetPerformanceRating;     // amount to show when browsing feed
        public int xpReward;                      // amount of xp reward to give
        public int cashReward;                    // amount of cash to give
        public int energyReward;                  // amount of energy to give
        public int starsReward;                   // amount of stars to give
        public float fameReward;                  // amount of fame to give

        public int activeNpcId;
        public int auditionBonusThreshold;
        public int correctAuditionPage;
        public int currAuditionLine;
        public int currAuditionCorrect;

        public uint availableAtTime;
        public string hostId;
        public int[,] groupShowSlots;
        public SHelperNodeStuff[] helperNodeStuff;

        public bool wasRandomlyAssigned;
        public int npcHomeOwnerId;
        public bool wasRandomlyFriendAssigned;
        public int totalPoints;
        public int tweeterIcon;
        public string tweeterName;
        public string tweeterAccount;
        public string tweeterHashtag;

		public string musicVideoTitle = string.Empty;

        public ProjectInstanceBasicData()
        {
            // Array sizes come from constants and must match between writer and reader.
            // `helperNodeStuff` slots start null; `SerializeIn` fills every slot.
            groupShowSlots = new int[ProjectInstance.kProjectInstance_MaxTaxGroups, ProjectInstance.kProjectInstance_ShowSlots];
            helperNodeStuff = new SHelperNodeStuff[ProjectManager.kMaxProjectHelpers];
        }

        public BlErrorCode SerializeOut( gtBuffer buffer )
        {
            buffer.AppendValue( uniqueId );
            buffer.AppendValue( stage );
            buffer.AppendValue( lastStartedStage );
            buffer.AppendValue( state );
			// A null title is still written as three zeros and an empty fixed-length string, so
			// the record size stays constant and the reader can always read four fields.
			if (songTitle != null)
			{
				buffer.AppendValue( songTitle.part1 ); 
				buffer.AppendValue( songTitle.part2 ); 
				buffer.AppendValue( songTitle.part3 ); 
				buffer.AppendValue( songTitle.title, 128 ); 
			}
			else
			{
				buffer.AppendValue( 0 ); 
				buffer.AppendValue( 0 ); 
				buffer.AppendValue( 0 ); 
				buffer.AppendValue( String.Empty, 128 ); 
			}

            // Booleans are written with a second argument of true and read back with `ReadBlBool`.
            buffer.AppendValue( hasStarnews, true );
            buffer.AppendValue( hasOpening, true );
            buffer.AppendValue( stageStartedTime );

            buffer.AppendValue( workingStageDuration );
            buffer.AppendValue( openingTimeDelay );

            buffer.AppendValue( performanceRating );
            buffer.AppendValue( targetPerformanceRating );
            buffer.AppendValue( xpReward );
            buffer.AppendValue( cashReward );
            buffer.AppendValue( energyReward );
            buffer.AppendValue( starsReward );
            buffer.AppendValue( fameReward );

            buffer.AppendValue( activeNpcId ); 
            buffer.AppendValue( auditionBonusThreshold );
            buffer.AppendValue( correctAuditionPage );
            buffer.AppendValue( currAuditionLine );
            buffer.AppendValue( currAuditionCorrect );
            buffer.AppendValue( availableAtTime );
            buffer.AppendValue( hostId, 128 );    // <--- have to serialize this ugly sucker for backwards compatibility..er..with ourself.
            // Written row-major with the task group outer and the slot inner, so `SerializeIn`
            // must loop in the same order.
            for ( int i = 0; i < ProjectInstance.kProjectInstance_MaxTaxGroups; ++i )
            {
                for ( int j = 0; j < ProjectInstance.kProjectInstance_ShowSlots; ++j )
                {
                    buffer.AppendValue( groupShowSlots[i, j] );
                }
            }
            // Each helper is written as an int id, its state cast to int, then a double time;
            // every slot must hold an object here.
            for ( int i = 0; i < ProjectManager.kMaxProjectHelpers; ++i )
            {
                buffer.AppendValue( helperNodeStuff[i].helperId );
                buffer.AppendValue( (int)helperNodeStuff[i].nodeState );
                buffer.AppendValue( helperNodeStuff[i].eventTime );
            }
            buffer.AppendValue( wasRandomlyAssigned, true );
            buffer.AppendValue( npcHomeOwnerId );
            buffer.AppendValue( wasRandomlyFriendAssigned, true );
            buffer.AppendValue( totalPoints );
            buffer.AppendValue( tweeterIcon );
            buffer.AppendValue( tweeterName, 128 );
            buffer.AppendValue( tweeterAccount, 128 );
            buffer.AppendValue( tweeterHashtag, 128 );

            // The result is fixed; no failure code is produced by this method.
            return BlErrorCode.kSuccess;
        }

        /// <summary>
        /// Mirror of `SerializeOut`; each read must match the type and position of its write.
        /// </summary>
        public BlErrorCode SerializeIn( gtBuffer buffer )
        {
            uniqueId = buffer.ReadInt32();
            stage = buffer.ReadInt32();
            lastStartedStage = buffer.ReadInt32();
            state = buffer.ReadInt32();

			// A fresh `SongTitle` is always built, so a title that was null when saved comes back
			// as an object with zero parts.
			songTitle = new SongTitle();
			songTitle.part1 = ( uint )buffer.ReadInt32();
			songTitle.part2 = ( uint )buffer.ReadInt32();
			songTitle.part3 = ( uint )buffer.ReadInt32();
			songTitle.title = buffer.ReadString( 128 );

            hasStarnews = buffer.ReadBlBool();
            hasOpening = buffer.ReadBlBool();
            stageStartedTime = buffer.ReadDouble();

            workingStageDuration = buffer.ReadUInt32();
            openingTimeDelay = buffer.ReadUInt32();

            performanceRating = buffer.ReadFloat();
            targetPerformanceRating = buffer.ReadFloat();
            xpReward = buffer.ReadInt32();
            cashReward = buffer.ReadInt32();
            energyReward = buffer.ReadInt32();
            starsReward = buffer.ReadInt32();
            fameReward = buffer.ReadFloat();

            activeNpcId = buffer.ReadInt32();
            auditionBonusThreshold = buffer.ReadInt32();
            correctAuditionPage = buffer.ReadInt32();
            currAuditionLine = buffer.ReadInt32();
            currAuditionCorrect = buffer.ReadInt32();
            availableAtTime = buffer.ReadUInt32();
            hostId = buffer.ReadString( 128 );
            for ( int i = 0; i < ProjectInstance.kProjectInstance_MaxTaxGroups; ++i )
            {
                for ( int j = 0; j < ProjectInstance.kProjectInstance_ShowSlots; ++j )
                {
                    groupShowSlots[i, j] = buffer.ReadInt32();
                }
            }
            for ( int i = 0; i < ProjectManager.kMaxProjectHelpers; ++i )
            {
                // Each slot gets a new object, replacing whatever the constructor or an earlier
                // load left there.
                helperNodeStuff[i] = new SHelperNodeStuff();
                helperNodeStuff[i].helperId = buffer.ReadInt32();
                helperNodeStuff[i].nodeState = ( EProjectHelperNodeState )buffer.ReadInt32();
                helperNodeStuff[i].eventTime = buffer.ReadDouble();
            }
            wasRandomlyAssigned = buffer.ReadBlBool();
            npcHomeOwnerId = buffer.ReadInt32();
            wasRandomlyFriendAssigned = buffer.ReadBlBool();
            totalPoints = buffer.ReadInt32();
            tweeterIcon = buffer.ReadInt32();
            tweeterName = buffer.ReadString( 128 );
            tweeterAccount = buffer.ReadString( 128 );
            tweeterHashtag = buffer.ReadString( 128 );

            return BlErrorCode.kSuccess;
        }
    }

    /// <summary>
    /// Runtime project: `basicData` holds the saved state, while the other fields are rebuilt or
    /// filled at run time.
    /// </summary>
    public class ProjectInstance : ICloneable
    {
        public static readonly int kProjectInstance_MaxVars = 64;
        public static readonly int kProjectInstance_MaxNpcs = 16;
        public static readonly int kProjectInstance_ShowSlots = 8;
        public static readonly int kProjectInstance_MaxTaxGroups = 16;

        // Project states (EProjectState values) that a project restored from the server waits in.
        public static readonly int kState_WaitForWriteSong = (int)EProjectState.SongTypeSelect;
        /// <summary>
        /// Both theme waits map to `ThemeSelect` and both success waits to `FurniturePlace`, so the
        /// state alone cannot tell a concert from a music video.
        /// </summary>
        public static readonly int kState_WaitForPickConcertTheme = (int)EProjectState.ThemeSelect;
        public static readonly int kState_WaitForConcertSuccess = (int)EProjectState.FurniturePlace;
        public static readonly int kState_WaitForPickVideoTheme = (int)EProjectState.ThemeSelect;
        public static readonly int kState_WaitForMusicVideoSuccess = (int)EProjectState.FurniturePlace;
        public static readonly int kState_WaitForOpen = (int)EProjectState.Task;

        public ProjectInstanceBasicData basicData;
        public SProjectDef projectDef;
        public int[] instanceVarsLoc;
        public List<string> instanceVarBuffer;
        public int taskManagerSlot;
		public int nextSummarySend;
		public int nextAttendanceCheck;
        public SProjectRole role;

        // Localized limited ui strings
        public string xpRewardText;
        public string cashRewardText;
        public string energyRewardText;
        public string starsRewardText;
        public string fameRewardText;
        public string starsText;
        public string openingText;
        public string hoursText;

        public bool markedForDeletion;
        public int needPlaceHelpers;
        public bool finishedProjectSetup;
		public int dateTime;

		public Queue<SongTitle>	songTitles;

        /// <summary>
        /// The arrays are allocated before `Clear`, which zeroes them instead of replacing them.
        /// </summary>
        public ProjectInstance()
        {
            basicData = new ProjectInstanceBasicData();
            instanceVarsLoc = new int[kProjectInstance_MaxVars];
            instanceVarBuffer = new List<string>();
            Clear();
        }

        /// <summary>
        /// Resets run-time fields; `basicData` and `songTitles` are left untouched.
        /// </summary>
        public void Clear()
        {
            projectDef = null;
            Array.Clear( instanceVarsLoc, 0, instanceVarsLoc.Length );
            instanceVarBuffer.Clear();
            taskManagerSlot = 0;
			nextSummarySend = 0;
			nextAttendanceCheck = 0;
            role = null;
            xpRewardText = null;
            cashRewardText = null;
            energyRewardText = null;
            starsRewardText = null;
            fameRewardText = null;
            starsText = null;
            openingText = null;
            hoursText = null;
            markedForDeletion = false;
            needPlaceHelpers = 0;
            finishedProjectSetup = false;
			dateTime = 0;
		}

        /// <summary>
        /// `MemberwiseClone` is shallow: the copy shares `basicData`, the arrays, the lists and the
        /// definition with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Takes only the definition, slots, timers, deletion flag, helper count and `dateTime`
        /// from `other`. `basicData`, `role`, the vars and the UI strings stay as they are.
        /// </summary>
        public void Copy( ProjectInstance other )
        {
            ProjectInstance o = ( ProjectInstance )other.Clone();
            projectDef = o.projectDef;
            taskManagerSlot = o.taskManagerSlot;
			nextSummarySend = o.nextSummarySend;
			nextAttendanceCheck = o.nextAttendanceCheck;
            markedForDeletion = o.markedForDeletion;
            needPlaceHelpers = o.needPlaceHelpers;
			dateTime = o.dateTime;
        }
    }

    // We require this little guy in order to properly serialize and deserialize an entire project instance.
    [Serializable]
    public class ProjectInstanceSerializeData : IGtSerializable
    {
        /// <summary>
        /// Wraps a `ProjectInstance` for storage: the instance's saved state plus ids to find its
        /// definition and role again.
        /// </summary>
        public ProjectInstanceBasicData basicData;
        public int projectDefName;
        public int roleId;
        public int[] instanceVars;
        public int[] npcIds;
        public int numSerializedTasks;      // indicates how many checksum deserialization will see
        public byte[] taskData;

        /// <summary>
        /// Fixed-size arrays are allocated here; `basicData` stays null and must be assigned before
        /// `SerializeOut`.
        /// </summary>
        public ProjectInstanceSerializeData()
        {
            instanceVars = new int[ProjectInstance.kProjectInstance_MaxVars];
            npcIds = new int[ProjectInstance.kProjectInstance_MaxNpcs];
        }

        public BlErrorCode SerializeOut( gtBuffer buffer )
        {
            basicData.SerializeOut( buffer );
            buffer.AppendValue( projectDefName );
            buffer.AppendValue( roleId );
            for ( int i = 0; i < ProjectInstance.kProjectInstance_MaxVars; ++i )
            {
                buffer.AppendValue( instanceVars[i] );
            }
            for ( int i = 0; i < ProjectInstance.kProjectInstance_MaxNpcs; ++i )
            {
                buffer.AppendValue( npcIds[i] );
            }
            buffer.AppendValue( numSerializedTasks );
            // Task bytes are appended raw with no length prefix; a null array writes nothing, but
            // the count is still written.
            if ( taskData != null )
                buffer.AppendData( taskData );
            return BlErrorCode.kSuccess;
        }

        /// <summary>
        /// Builds a fresh `basicData` and reads in `SerializeOut` order; reading stops after
        /// `numSerializedTasks`, so any task bytes after it stay unread by this method.
        /// </summary>
        public BlErrorCode SerializeIn( gtBuffer buffer )
        {
            basicData = new ProjectInstanceBasicData();
            basicData.SerializeIn( buffer );
            projectDefName = buffer.ReadInt32();
            roleId = buffer.ReadInt32();
            for ( int i = 0; i < ProjectInstance.kProjectInstance_MaxVars; ++i )
            {
                // Fills the arrays allocated in the constructor in place, one Int32 per slot.
                instanceVars[i] = buffer.ReadInt32();
            }
            for ( int i = 0; i < ProjectInstance.kProjectInstance_MaxNpcs; ++i )
            {
                npcIds[i] = buffer.ReadInt32();
            }
            numSerializedTasks = buffer.ReadInt32();
            return BlErrorCode.kSuccess;
        }
    }

    #endregion
}
