/*
 * Holds the imported project definitions, roles and audition thresholds, plus the saved list of
 * project instances, and moves each instance through its stages: Creation, Audition, Working,
 * WaitForWorkingFinished, an optional WaitForOpening, then deletion. SucceedProjectStage advances
 * an instance by one stage. OnUpdate calls it when a timer runs out, RewardCollected calls it when
 * performance reaches 1.0, and other code can call it directly. Type-specific behaviour is
 * delegated to a ProjectController component, which SetProjectController swaps to match each
 * project's type. Deletions are queued in m_deadInstances and leave the list only in
 * SweepDeadProjects, so loops over the list keep their size.
 */
#region Foundation Namespaces

using System;
using System.Collections.Generic;
using pellaNo.GameSystems;
using pellaNo.Objects;
using pellaNo.Serialization;
using UnityEngine;

#endregion

namespace pellaNo.Manager
{
    // The project manager is the entry point for all project-related
    // functionality, and its where all static project data lives.
    public class ProjectManager : gtStaticComponent<ProjectManager>
    {
        /// <summary>
        /// Create returns early when this is unassigned. That leaves no controller and no save
        /// data, and later calls that reach m_projectController depend on both.
        /// </summary>
        [Tooltip("Contains all the data used to setup the project manager.")]
        public SProjectImporter     projectImporter;

        public static readonly string kProjectManagerSerializeTypeId    = "PMSD";
        public static readonly string kProjectManagerSerializeName      = "project_manager";
        public static readonly int kProjectManagerSerializeVersion      = 1;

        // Platform types.
        public static readonly int kPlatformType_Photoshoot             = gtHelpers.Hash( "photoshoot" );
        public static readonly int kPlatformType_Modeling               = gtHelpers.Hash( "modeling" );
        public static readonly int kPlatformType_Acting                 = gtHelpers.Hash( "acting" );
        public static readonly int kPlatformType_Appearance             = gtHelpers.Hash( "appearance" );
        public static readonly int kPlatformType_Special                = gtHelpers.Hash( "special" );

        public static readonly int kProjectManager_MaxRoles             = 64;
        public static readonly int kProjectManager_MaxInstances         = 256;
        public static readonly int kProjectManager_MaxInAuditionOrWorking   = 32;
        public static readonly int kProjectManager_MaxProjectTasks      = 96;
        public static readonly int kProjectManager_MaxAgentProjectChoices   = 4;

        public static readonly int	kMaxWorkingScenes		    = 8;
        public static readonly int	kMaxProjectHelpers		    = 16;

        /// <summary>
        /// Owns the list of live project instances. It stays null until Create runs with an
        /// importer, and ProjectInstanceList hides that case from callers.
        /// </summary>
        private SSaveData                                           m_saveData;
        private ProjectController m_projectController;
        /// <summary>
        /// Holds the controller replaced by the last SetProjectController call. SucceedProjectStage
        /// routes completion to it, and FinishProject destroys it, when the instance involved is
        /// LastActiveProject.
        /// </summary>
        private ProjectController m_prevProjectController;
        private List<SProjectDef>                                   m_projectDefs;
        private List<SProjectRole>                                  m_projectRoles;
        private List<SAuditionThreshold>                            m_projectAuditionThresholds;
        /// <summary>
        /// Counter behind NextUniqueProjectInstanceId; it starts at the int default of 0.
        /// </summary>
        private int                                                 m_nextUniqueInstanceId;
        private ProjectInstance                                     m_currActiveProject;
        private ProjectInstance                                     m_lastActiveProject;
        /// <summary>
        /// Number of valid entries in m_deadInstances; SweepDeadProjects empties both together.
        /// </summary>
        private int                                                 m_numProjectsMarkedForDelete;
        private List<ProjectInstance>                               m_deadInstances;
        /// <summary>
        /// Stage scene whose id is sent to the server when the working stage starts. Create,
        /// BeginProject, LoadProjectLocation and SucceedProjectStage set it, and
        /// SendStartWorkingStage fills it when it is still null.
        /// </summary>
        private SProjectStageScene                                  m_CurrActiveScene;

        public ProjectInstance PendingActiveProject;

        /// <summary>
        /// One-shot switch: when this is false, LoadedNewScene skips enabling the quest HUD once
        /// and then sets it back to true.
        /// </summary>
        private bool _showQuestHud = true;

        public ProjectController           ProjectController         { get { return m_projectController; } }
        public ProjectInstance             CurrActiveProject       { get { return m_currActiveProject; } }
        public ProjectInstance             LastActiveProject       { get { return m_lastActiveProject; } }

        public SProjectStageScene          CurrActiveScene         { get { return m_CurrActiveScene; } set { m_CurrActiveScene = value; } }

        public List<ProjectInstance>       ProjectInstanceList     
        { 
            get
            {
                // Without save data, each read returns a new empty list, so anything added to it
                // or removed from it is not kept.
                if( null != m_saveData )
                {
                    return m_saveData.projectInstanceList;
                }

                return new List<ProjectInstance>();
            }
        }

        /// <summary>
        /// Set on every LoadedNewScene call, from whether GetProjectInstanceForScene found a match.
        /// </summary>
        public bool IsAProjectActiveForCurrentScene { get; private set; }

        protected override void OnAwake()
        {
            // These lists must exist before Create runs, because Create hands this manager to the
            // importer and AddProjectDefs, AddProjectRole and AddAuditionThreshold append to them.
            m_projectDefs = new List<SProjectDef>();
            m_projectRoles = new List<SProjectRole>();
            m_projectAuditionThresholds = new List<SAuditionThreshold>();
            m_deadInstances = new List<ProjectInstance>();

            Create();
        }

        /// <summary>
        /// Forwards straight to the controller, so it needs Create to have built one first.
        /// </summary>
        public override void OnPreSceneChange( string sceneName )
        {
            m_projectController.OnPreSceneChange( sceneName );
        }


        /// <summary>
        /// Passing false suppresses the quest HUD for the next project-less scene load only;
        /// LoadedNewScene then resets the flag.
        /// </summary>
        public void SetShowQuestHud(bool argShow)
        {
            _showQuestHud = argShow;
        }
        
        /// <summary>
        /// Imports the static data and installs a default controller. If no save data exists yet,
        /// it rebuilds the player's current project from the login values.
        /// </summary>
        public void Create()
        {
            if( null == projectImporter )
            {
                return;
            }

            // Load all the static project data now.
            projectImporter.ImportProject( this );
            // Null selects the base WELBEREXProjectController type, so a controller exists before
            // any project is created.
            SetProjectController( null );

            // Setup save data if it doesn't exist.
            if( null == m_saveData )
            {
                // Created before CreateProjectInstance below, so the restored instance lands in
                // this list rather than in a throwaway one.
                m_saveData = new SSaveData();
                
                // Restore the project the player is currently working on.
                AppProtos.CurrentProject currentProject = PlayerLoginValues.Instance.User.currentProject;
                if ( null != currentProject)
                {
                    // The definition is found by hashing the server's projectContext string and
                    // matching it against nameHash.
                    SProjectDef pDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName( gtHelpers.Hash( currentProject.projectContext ) );
                    // skipHud leaves the HUD title untouched during startup. CreateProjectInstance
                    // also switches the controller to this definition's type.
                    ProjectInstance pInstance = gtStaticComponent<ProjectManager>.Instance.CreateProjectInstance( pDef, 0.0f, skipHud: true );
                    
                    // Maps the server's saved progress onto a stage and state for each project
                    // type. Types not listed here keep the Creation stage set by
                    // CreateProjectInstance.
                    switch( pDef.projectType )
                    {
                        case EProjectType.SongRecord:
                            // Goes back to song writing in two cases: no song title is recorded
                            // and the definition has no override, or an override exists but the
                            // song title string is empty. Otherwise the song is in place and the
                            // project resumes Working.
                            if( (currentProject.songTitleIfSongRecordProject == null && String.IsNullOrEmpty( pDef.songTitleOverride ))
                                || ( String.IsNullOrEmpty( currentProject.songTitleString ) && !String.IsNullOrEmpty( pDef.songTitleOverride ) ) )
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Audition;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForWriteSong;
                                break;
                            }

                            pInstance.basicData.stage = (int) EProjectStage.Working;
                            pInstance.basicData.state = ProjectInstance.kState_WaitForOpen;
                            break;

                        case EProjectType.Concert:
                            pInstance.basicData.themeId = currentProject.themeId;
                            // A themeId of 0 means no theme has been picked yet. With a theme, any
                            // notes already earned put the project into Working; with none it
                            // waits in Audition.
                            if( currentProject.themeId == 0 )
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Audition;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForPickConcertTheme;
                            }
                            else if( currentProject.notes > 0 ) // was in "audition" stage - successes have been received
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Working;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForOpen;
                            }
                            else // was in "audition" stage - no successes received
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Audition;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForConcertSuccess;
                            }
                            break;

                        case EProjectType.MusicVideo:
                            // A missing song id puts the project in Audition with the raw state
                            // value 2. After that, the checks follow the same order as the concert
                            // case.
                            if (string.IsNullOrEmpty(currentProject.songIdIfMusicVideoProject))
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Audition;
                                pInstance.basicData.state = 2;
                            }
                            else if( currentProject.themeId == 0 ) // was in "audition" stage - no theme yet
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Audition;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForPickVideoTheme;
                            }
                            else if( currentProject.notes > 0 ) // was in "audition" stage - successes have been received
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Working;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForOpen;
                            }
                            else // was in "audition" stage - no successes received
                            {
                                pInstance.basicData.stage = (int)EProjectStage.Audition;
                                pInstance.basicData.state = ProjectInstance.kState_WaitForMusicVideoSuccess;
                            }
                            break;

                        // Professional projects have no audition to restore, so they resume
                        // straight in Working.
                        case EProjectType.Professional:
                            pInstance.basicData.stage = (int) EProjectStage.Working;
                            pInstance.basicData.state = ProjectInstance.kState_WaitForOpen;
                            break;
                    }

                    // Covers Working and every stage numbered after it. OnUpdate ends a stage at
                    // stageStartedTime plus workingStageDuration, so the start is set back from
                    // the server's end date.
                    if( pInstance.basicData.stage >= (int)EProjectStage.Working )
                    {
                        // With no end date the start becomes 0, so the stage end equals the
                        // duration alone. The next OnUpdate then ends the stage once the clock has
                        // passed that value.
                        if( currentProject.endDate == 0 ) // If the end date is not set... this project is messed up. Fingers crossed its not going to get serialized out.
                        {
                            pInstance.basicData.stageStartedTime = 0;
                            gtLogger.LogError( "Project does not have an end date! This is not right! ID: " + currentProject.projectId + ", theme: " + currentProject.themeId + ", song name: " + currentProject.songTitleString );
                        }
                        else
                        {
                            // endDate is scaled down by 1000 to the clock's unit. For example, an
                            // endDate of 5,000,000 and a duration of 600 give a start of 4,400, so
                            // the stage ends at 5,000.
                            pInstance.basicData.stageStartedTime = currentProject.endDate / 1000 - pInstance.basicData.workingStageDuration;
                        }
                    }

                    // Ratio of server points to the role's target. For example, 100 points against
                    // a target of 100 restore 1.0, and OnUpdate then succeeds a Working instance
                    // on its next pass.
                    pInstance.basicData.performanceRating = currentProject.pointsEarned / pInstance.basicData.targetPerformanceRating;
                    // themeId is written again here for all types, including the Concert value
                    // already set above.
                    pInstance.basicData.themeId = currentProject.themeId;
                    pInstance.basicData.musicVideoTitle = currentProject.songTitleOfMusicVideo;
                    pInstance.basicData.songTitle = currentProject.songTitleIfSongRecordProject;

                    // Set specific variables.
                    m_projectController.SetSceneVariablesForProject( pInstance );
                    // Marked active so that later scene loads and stage calls treat it as the
                    // current project.
                    m_currActiveProject = pInstance;

                    // Setting the number of notes the player should be allowed to click
                    m_projectController.SetNotePotential( currentProject.notes );

                    // Temporarily set the scene name, this will be overwritten later.
                    if( pInstance.basicData.stage == (int)EProjectStage.Audition && pInstance.basicData.themeId == 0 )
                    {
                        // An unthemed audition uses the first audition scene. Otherwise the
                        // working scene whose id equals themeId is used, falling back to the first
                        // working scene.
                        m_CurrActiveScene = pInstance.projectDef.auditionStage.scenes[0];
                    }
                    else if( (pInstance.projectDef.workingStage != null) )
                    {
                        m_CurrActiveScene = m_currActiveProject.projectDef.workingStage.scenes[0];
                        for( int i = 0; i < pInstance.projectDef.workingStage.scenes.Count; i++ )
                        {
                            if( m_currActiveProject.projectDef.workingStage.scenes[i].id == m_currActiveProject.basicData.themeId )
                            {
                                m_CurrActiveScene = m_currActiveProject.projectDef.workingStage.scenes[i];
                                break;
                            }
                        }

                    }


                }
            }

        }

        /// <summary>
        /// Per-frame stage timer. It ends Working instances whose time is up or whose rating has
        /// reached 1.0, and ends WaitForOpening instances whose delay has passed.
        /// WaitForWorkingFinished is not timed here and moves on only through another
        /// SucceedProjectStage call.
        /// </summary>
        protected override void OnUpdate()
        {
            // Make sure dead projects don't mess with anything before
            // we get a chance to dispose them
            SweepDeadProjects();

            // This little bit of magic is so we can avoid using coroutines.
            if( ProjectInstanceList != null )
            {
                double stageEnd = 0;
                for( int i = 0; i < ProjectInstanceList.Count; ++i )
                {
                    ProjectInstance projectInstance = ProjectInstanceList[i];
                    // Only these two stages are timed; instances in Creation and Audition are left
                    // alone.
                    switch( (EProjectStage)projectInstance.basicData.stage )
                    {
                        case EProjectStage.Working:
                            stageEnd = projectInstance.basicData.stageStartedTime + projectInstance.basicData.workingStageDuration;

                            // Example: a start of 1,000 and a duration of 600 end the stage at a
                            // clock value of 1,600, or earlier if rewards push performanceRating
                            // to 1.0.
                            if( gtTimer.CurrentRealTime >= stageEnd || projectInstance.basicData.performanceRating >= 1.0f )
                            {
                                SucceedProjectStage( projectInstance );
                            }
                            break;

                        case EProjectStage.WaitForOpening:
                            // SucceedProjectStage resets stageStartedTime when it moves an
                            // instance on, so this wait lasts a full workingStageDuration counted
                            // from the moment the instance entered WaitForOpening.
                            stageEnd = projectInstance.basicData.stageStartedTime + projectInstance.basicData.workingStageDuration;

                            // This stage compares the same seconds clock with a sum built from the
                            // same seconds fields the Working case uses.
                            if( gtTimer.CurrentRealTime >= stageEnd )
                            {
                                SucceedProjectStage( projectInstance );
                            }
                            break;
                    }
                }
                // Success can end in FinishProject, which only queues deletions, so the list keeps
                // its size during the loop. This second sweep removes those instances in the same
                // update.
                SweepDeadProjects();
            }
        }

        /// <summary>
        /// Builds a fresh instance in Creation and adds it to the saved list. It then switches the
        /// controller to the definition's type and sets the role, timings and audition bonus
        /// threshold. fameModifier is only passed on to GetRandomRole.
        /// </summary>
        public ProjectInstance CreateProjectInstance( SProjectDef projectDef, float fameModifier = 0.0f, bool skipHud = false )
        {
            ProjectInstance projectInstance = new ProjectInstance();
            // Added before setup is done, so the controller callbacks below already see the
            // instance in ProjectInstanceList.
            ProjectInstanceList.Add( projectInstance );

            projectInstance.basicData.hasStarnews           = true;
            // Only Professional projects get the extra WaitForOpening stage after work finishes.
            projectInstance.basicData.hasOpening            = ( projectDef.projectType == EProjectType.Professional );

            // Reset
            projectInstance.projectDef = projectDef;
            // The start time is stamped now; Create overwrites it when it restores a project that
            // is already Working.
            projectInstance.basicData.stageStartedTime      = gtTimer.CurrentRealTime;
            projectInstance.basicData.stage                 = (int)EProjectStage.Creation;
            projectInstance.basicData.lastStartedStage      = (int)EProjectStage.Creation;
            projectInstance.basicData.state                 = 0;
            projectInstance.basicData.performanceRating     = 0.0f;
            projectInstance.basicData.currAuditionLine      = 0;
            projectInstance.basicData.currAuditionCorrect   = 0;

            // Set unique id.
            projectInstance.basicData.uniqueId              = NextUniqueProjectInstanceId();

            // Cleared so the new instance is visible to the scene lookups, which skip marked
            // instances.
            projectInstance.markedForDeletion               = false;
            projectInstance.basicData.totalPoints           = 0;

            // No slot in the task manager.
            projectInstance.taskManagerSlot                 = -1;

            // Set initial requirements for goals etc.
            SetProjectController( projectDef );

            // The HUD title is skipped on restore at startup, where Create passes skipHud.
            if( !skipHud )
            {
                gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle( projectDef.nameDesc );
            }

            // Setup threshold variables for creating firework items for this project.
            int low = 0;
            int high = 0;
            // The first threshold the controller accepts fills low and high and stops the scan. If
            // none is accepted, both stay 0 and are passed to Random_NextInt as they are.
            for( int i = 0; i < m_projectAuditionThresholds.Count; ++i )
            {
                SAuditionThreshold threshold = m_projectAuditionThresholds[i];
                if( m_projectController.HandleAuditionThreshold( threshold, projectDef, ref low, ref high ) )
                {
                    break;
                }
            }

            // Setup fake tweet.
            m_projectController.SetupFakeTweet( projectInstance );

            projectInstance.basicData.auditionBonusThreshold = gtHelpers.Random_NextInt( low, high );

            // Check that we're handling all possible tutorial projects
            m_projectController.HandleTutorialProjectsCreation( projectInstance );

            // Show slots of each visible task group start at -1 for empty, and hidden groups are
            // left untouched. The outer bound is numTaskGroups, not the list count.
            for( int i = 0; i < projectDef.numTaskGroups; ++i )
            {
                if( projectDef.pTaskGroups[i].displayType != EProjectGroupDisplayType.Hidden )
                {
                    for( int slot = 0; slot < ProjectInstance.kProjectInstance_ShowSlots; ++slot )
                    {
                        projectInstance.basicData.groupShowSlots[i, slot] = -1;
                    }
                }
            }

            // Setup role.
            projectInstance.role = null;
            // A roleName of 0 means the definition names no role.
            if( projectDef.roleName != 0 )
            {
                projectInstance.role = GetRoleById( projectDef.roleName );
            }
            // Professional projects without a named role get a random one that the controller
            // accepts. minTime is 0, so no minimum time is passed on.
            if( null == projectInstance.role && projectDef.projectType == EProjectType.Professional )
            {
                int minTime = 0;

                // Don't have the role from the project def, so also assume that
                // this is the type of project that will have a role attached to it.
                projectInstance.role = GetRandomRole( minTime, fameModifier );
            }
            // Starbeans projects never carry a role, even one named by their definition.
            if( projectInstance.projectDef.projectType == EProjectType.Starbeans )
            {
                projectInstance.role = null;
            }
            // Without a role, the duration, opening delay and target keep whatever ProjectInstance
            // starts with. With a role, the opening delay equals the working duration.
            if( projectInstance.role != null )
            {
                projectInstance.basicData.workingStageDuration = (uint)projectInstance.role.timeSeconds;
                projectInstance.basicData.openingTimeDelay = projectInstance.basicData.workingStageDuration;
                projectInstance.basicData.targetPerformanceRating = projectInstance.role.targetPerformance;
            }

            // Give the project controller just created event.
            m_projectController.ProjectInstanceCreated( projectInstance );
            return projectInstance;
        }
        
        /// <summary>
        /// instanceVarsLoc maps a variable index to a position in instanceVarBuffer, so each lookup
        /// takes two indexings, and either one out of range throws.
        /// </summary>
        static private string InstanceVar(ProjectInstance projectInstance, int varIndex)
        {
            return projectInstance.instanceVarBuffer[ projectInstance.instanceVarsLoc[ varIndex ] ];
        }

        /// <summary>
        /// Adds collected reward points to the instance's performance and ends its stage as soon as
        /// the rating reaches 1.0. Once the rating is there, further calls do nothing.
        /// </summary>
        public void RewardCollected( ProjectInstance projectInstance, int amt )
        {
            if( projectInstance == null )
            {
                return;
            }

            if( projectInstance.basicData.performanceRating >= 1.0f )
            {
                return;
            }

            // Example: with a target of 100, an amt of 150 lifts the rating to at least 1.0. It is
            // then clamped to exactly 1.0 and the stage is succeeded.
            projectInstance.basicData.performanceRating += ( amt / projectInstance.basicData.targetPerformanceRating );

            if( projectInstance.basicData.performanceRating >= 1.0f )
            {
                projectInstance.basicData.performanceRating = 1.0f;

                // Called for whatever stage the instance is in, not only Working.
                SucceedProjectStage( projectInstance );
            }
        }

        /// <summary>
        /// Appends the definitions and registers each working scene and each audition scene with
        /// gtGameScenes under the definition's name, which links those scenes to the project.
        /// </summary>
        public void AddProjectDefs( List<SProjectDef> projectDefs )
        {
            // Duplicates are not checked, and the lookups by name, hash or id return the first
            // match.
            m_projectDefs.AddRange( projectDefs );

            // Setup scene lookup.
            for( int i = 0; i < projectDefs.Count; ++i )
            {
                SProjectDef projectDef = projectDefs[i];

                // Register scenes with the scene manager.
                for( int j = 0; j < projectDef.GetNumWorkingScenes(); ++j )
                {
                    gtGameScenes.RegisterProjectWithScene( projectDef.name, projectDef.GetWorkingSceneName( j ) );
                }
                // Audition scenes are counted by numScenes rather than by the list length.
                SProjectStage auditionStage = projectDef.auditionStage;
                for( int j = 0; j < auditionStage.numScenes; ++j )
                {
                    gtGameScenes.RegisterProjectWithScene( projectDef.name, auditionStage.scenes[j].name );
                }
            }
        }

        /// <summary>
        /// Linear scan that returns true on the first matching id and false for an empty list.
        /// </summary>
        public bool ProjectDefExists( int id )
        {
            for (int i = 0; i < m_projectDefs.Count; i++)
            {
                if ( m_projectDefs[i].id == id )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches the plain name string, unlike GetProjectDefByName, which matches the hash.
        /// </summary>
        public bool ProjectDefExists(string projectName)
        {
            for (int i = 0; i < m_projectDefs.Count; i++)
            {
                if (m_projectDefs[i].name == projectName )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first definition with the id is removed. Working and audition scenes are
        /// deregistered here, matching what AddProjectDefs registered.
        /// </summary>
        public void RemoveProjectDefs( int id )
        {
            // An index of -1 means not found, and then nothing is removed or deregistered.
            var index = -1;
            for (int i = 0; i < m_projectDefs.Count; i++)
            {
                if (m_projectDefs[i].id == id)
                {
                    index = i;
                    break;
                }
            }

            if (index != -1)
            {
                // Deregister scenes with the scene manager.
                SProjectDef projectDef = m_projectDefs[index];
                // The definition is kept in a local variable, so its scenes can still be
                // deregistered after it leaves the list.
                m_projectDefs.RemoveAt(index);
                for (var j = 0; j < projectDef.GetNumWorkingScenes(); ++j)
                {
                    gtGameScenes.DeRegisterProjectWithScene(projectDef.name, projectDef.GetWorkingSceneName(j));
                }
                SProjectStage auditionStage = projectDef.auditionStage;
                for (var j = 0; j < auditionStage.numScenes; ++j)
                {
                    gtGameScenes.DeRegisterProjectWithScene(projectDef.name, auditionStage.scenes[j].name);
                }
            }
        }

        /// <summary>
        /// Roles are kept in arrival order, and GetRoleById returns the first one with a given id.
        /// </summary>
        public void AddProjectRole( SProjectRole projectRole )
        {
            m_projectRoles.Add( projectRole );
        }

        /// <summary>
        /// CreateProjectInstance tries the thresholds in this arrival order.
        /// </summary>
        public void AddAuditionThreshold( SAuditionThreshold auditionThreshold )
        {
            m_projectAuditionThresholds.Add( auditionThreshold );
        }

        /// <summary>
        /// Compares the hashed name against the current instance's nameHash; returns false when no
        /// project is current.
        /// </summary>
        public bool IsActiveProject( string projectName )
        {
            if( null == m_currActiveProject )
            {
                return false;
            }

            return m_currActiveProject.projectDef.nameHash == gtHelpers.Hash( projectName );
        }

        /// <summary>
        /// Rebuilds the scene-level project state after a scene load. It clears the project
        /// variables, picks the instance for this scene and switches HUDs. It runs a stage's
        /// on-load commands the first time that stage is seen and starts task categories for
        /// Working projects.
        /// </summary>
        public void LoadedNewScene( string sceneName, bool bPreSceneChange = false, int projectId = 0 )
        {
            // Reset first, because GetProjectInstanceForScene sets has_project and project_name
            // again only when it finds a match.
            gtVariableTable.SetValue( gtHelpers.Hash( "has_project" ), 0 );
            gtVariableTable.RemoveString( "project_name" );

            gtVariableTable.SetValue( "project_working", 0 );

            // A projectId of 0 accepts any instance tied to the scene.
            ProjectInstance projectInstance = GetProjectInstanceForScene( sceneName, projectId );
            if( projectInstance != null )
            {
                IsAProjectActiveForCurrentScene = true;
                // A match becomes the current project; with no match, the previous current project
                // is kept.
                m_currActiveProject = projectInstance;
            }
            else
            {
                IsAProjectActiveForCurrentScene = false;
            }

            if( null == projectInstance )
            {
                RefreshProjectVars();

                // use project hud, disable quest hud
                gtSingleton<HudManager>.Instance.ProjectHud.Disable();
                // The quest HUD is enabled unless SetShowQuestHud(false) was called. That flag is
                // used up here and reset to true.
                if( _showQuestHud )
                {
                    gtSingleton<HudManager>.Instance.QuestHud.Enable();
                }
                else
                {
                    _showQuestHud = true;
                }

                return;
            }


            // The instance returned for a scene is always in Audition or Working, because
            // ProjectUsesScene is false for other stages, so this stage is not null.
            SProjectStage stage = GetProjectStage( projectInstance.projectDef, (EProjectStage)projectInstance.basicData.stage );

            // In case this is no longer a valid project for the current scene, but it was valid before, run its unload command buffer.
            if( projectInstance.basicData.stage != projectInstance.basicData.lastStartedStage )
            {
                // Recording the stage first makes the commands run once per stage, not on every
                // later load of the same scene.
                projectInstance.basicData.lastStartedStage = projectInstance.basicData.stage;
                // run on load command buffer
                string commandBufferOnLoad = stage.onLoadCmdList;
                // Skipped when the command buffer manager doesn't exist or the stage lists no
                // commands; the controller's HandleStageLoadCommands handles each command.
                if( gtStaticComponent<gtCommandBufferManager>.Exists() && !string.IsNullOrEmpty( commandBufferOnLoad ) )
                {
                    gtStaticComponent<gtCommandBufferManager>.Instance.RunCommandBuffer( commandBufferOnLoad, m_projectController.HandleStageLoadCommands );
                }
            }

            // If this is a working stage.
            if( projectInstance.basicData.stage == (int)EProjectStage.Working )
            {
                // Task categories start only if this scene is one of the project's working scenes.
                SetTaskAnchors( projectInstance, gtHelpers.Hash( sceneName ), bPreSceneChange );

                // Use project hud, disable quest hud
                gtSingleton<HudManager>.Instance.ProjectHud.Enable();
                gtSingleton<HudManager>.Instance.QuestHud.Disable();
                gtVariableTable.SetValue( "project_working", 1 );
            }

            // Set specific variables.
            m_projectController.SetSceneVariablesForProject( projectInstance );

            // Do more initial setup.
            if( !bPreSceneChange )
            {
                // Skipped for the pre-scene-change call, which only sets up variables and task
                // anchors.
                m_projectController.OnLoadedNewScene( projectInstance );
            }

            // The quest counters are refreshed on both paths, with a project and without one.
            RefreshProjectVars();
        }
        
        /// <summary>
        /// Loads the location for the scene at workingSceneIndex in the instance's current stage;
        /// the index applies to audition scenes too. Other stages load nothing.
        /// </summary>
        public void LoadProjectLocation( ProjectInstance projectInstance, int workingSceneIndex = 0 )
        {
            if( projectInstance == null )
            {
                return;
            }

            // GetActiveScene
            SProjectStageScene stageScene = null;
            switch( (EProjectStage)projectInstance.basicData.stage )
            {
                case EProjectStage.Audition:
                    stageScene = projectInstance.projectDef.auditionStage.scenes[workingSceneIndex];
                    break;

                case EProjectStage.Working:
                    stageScene = projectInstance.projectDef.workingStage.scenes[workingSceneIndex];
                    break;
            }

            if( stageScene != null )
            {
                // Store as active project stage scene.
                m_CurrActiveScene = stageScene;

                m_projectController.LoadProjectLocation( projectInstance, stageScene );
            }
        }

        /// <summary>
        /// sceneName is a hash. For Audition, Concert and MusicVideo projects also match their
        /// working scenes, so they show as active on the working screen. Stages other than Audition
        /// and Working never match.
        /// </summary>
        public bool ProjectUsesScene( SProjectDef projectDef, int sceneName, EProjectStage stage )
        {
            // Check audition.
            if( stage == EProjectStage.Audition )
            {
                //check audition scenes first
                for( var i = 0; i < projectDef.auditionStage.numScenes; ++i )
                {
                    if( projectDef.auditionStage.scenes[i].hashName == sceneName )
                    {
                        return true;
                    }
                }

                /*
                 * This is done to show concert and MV active quest/project for working screen directly
                 * as they don't have any auditions
                 */
                if (projectDef.projectType == EProjectType.Concert || projectDef.projectType == EProjectType.MusicVideo)
                {
                    for (var j = 0; j < projectDef.workingStage.numScenes; ++j)
                    {
                        if (projectDef.workingStage.scenes[j].hashName == sceneName)
                        {
                            return true;
                        }
                    }
                }

                
            }

            // Check working.
            else if( stage == EProjectStage.Working )
            {
                for( int i = 0; i < projectDef.workingStage.numScenes; ++i )
                {
                    if( projectDef.workingStage.scenes[i].hashName == sceneName )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void SucceedCurrActiveProjectStage()
        {
            SucceedProjectStage( CurrActiveProject );
        }

        /// <summary>
        /// Advances the instance by one stage and performs that stage's side effects: server calls,
        /// controller notifications, task cleanup and finishing. Every call with an instance marks
        /// the game for saving and restarts the stage clock. Creation and other unlisted stages go
        /// to the controller, and an exception is thrown if it declines.
        /// </summary>
        public void SucceedProjectStage( ProjectInstance projectInstance )
        {
            if ( null == projectInstance)
            {
                return;
            }

            gtGameManager.instance.MarkForSave();

            // Read before the stage changes, so this is the stage being left: the audition stage,
            // the working stage, or null for the later waiting stages.
            SProjectStage stage = GetProjectStage( projectInstance.projectDef, (EProjectStage)projectInstance.basicData.stage );

            // This reset makes the WaitForOpening timer in OnUpdate count from the moment the
            // instance enters that stage.
            projectInstance.basicData.stageStartedTime = gtTimer.CurrentRealTime;
            switch( (EProjectStage)projectInstance.basicData.stage )
            {
                case EProjectStage.Audition:
                    // get new scene lookup just incase it was never set, we get in project via project list without walking into the scene i.e a quest or navbar shortcut
                    m_currActiveProject = projectInstance;
                    // Leaving Audition makes this the current project, even when it was reached
                    // without entering its scene, and then starts Working.
                    m_currActiveProject.basicData.stage = (int)EProjectStage.Working;

                    if( null != projectInstance && null != projectInstance.projectDef )
                    {
                        WELBEREXAnalyticsManager.Instance.ProjectStart( projectInstance.projectDef.projectId );
                    }

                    //if player starts a project directly via quest or navbar
                    if( ( null == m_CurrActiveScene ) || (m_currActiveProject.projectDef.projectType == EProjectType.SongRecord ) )
                    {
                        // SongRecord always restarts at the first working scene; other types keep
                        // a scene that was already chosen.
                        m_CurrActiveScene = projectInstance.projectDef.workingStage.scenes[0];
                    }

                    // Calls SendStartWorkingStage through the static Instance; the server reply
                    // then sets the note potential and the displayed project tasks.
                    gtStaticComponent<ProjectManager>.Instance.SendStartWorkingStage();

                    // Set specific variables.
                    m_projectController.SetSceneVariablesForProject( m_currActiveProject );

                    if( m_currActiveProject.projectDef.music != gtHelpers.Hash( string.Empty ) && m_currActiveProject.projectDef.music != 0 )
                    {
                    }
                    break;

                case EProjectStage.Working:
                    // Let project controller set up and tear down any stage-specific progress.
                    m_projectController.SetSceneVariablesForProject( projectInstance );

                    // Working ends here, whether by timer, full rating or a direct call. The
                    // instance then waits in WaitForWorkingFinished until something calls this
                    // method again.
                    projectInstance.basicData.stage = (int)EProjectStage.WaitForWorkingFinished;
                    // The opening delay is reset to the working duration.
                    projectInstance.basicData.openingTimeDelay = projectInstance.basicData.workingStageDuration;

                    gtStaticComponent<gtTaskManager>.Instance.SendTaskClickedBatch();

                    if( projectInstance == CurrActiveProject )
                    {
                        // Only the current project reports completion to the server, and the reply
                        // carries its rewards.
                        RestSendCompleteProject( projectInstance );
                    }

                    // Call into project controller that our project has been completed.
                    if( projectInstance == m_currActiveProject )
                    {
                        // The live controller handles the current project and
                        // m_prevProjectController handles the previous one. An instance that is
                        // neither gets no completion call.
                        m_projectController.ProjectCompleted( projectInstance, projectInstance.projectDef.projectType, stage );
                    }
                    else if( projectInstance == m_lastActiveProject )
                    {
                        m_prevProjectController.ProjectCompleted( projectInstance, projectInstance.projectDef.projectType, stage );
                    }

                    // Stop any remaining task counting.
                    for( int i = 0; i < projectInstance.projectDef.pTaskGroups.Count; ++i )
                    {
                        gtStaticComponent<gtTaskManager>.Instance.EndCategory( projectInstance.projectDef.pTaskGroups[i].groupName );
                    }
                    for( int i = 0; i < projectInstance.projectDef.pTaskGroups.Count; ++i )
                    {
                        gtStaticComponent<gtTaskManager>.Instance.EndCategory( projectInstance.projectDef.pTaskGroups[i].groupName );
                    }

                    // The displayed project task rewards are cleared unless this was the previous
                    // active project.
                    if( projectInstance != m_lastActiveProject )
                    {
                        gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards( new List<AppProtos.DisplayedTask>(), gtTaskManager.DisplayedTaskType.ProjectTasks );
                    }

                    // Show the starnews item if we have one.
                    if( projectInstance.basicData.hasStarnews )
                    {
                        m_projectController.ShowStarnewItem( projectInstance, stage );
                    }
                    break;

                case EProjectStage.WaitForWorkingFinished:

                    // The current project is copied to LastActiveProject before anything is
                    // cleared. A current instance therefore stays reachable there, and if it is
                    // still LastActiveProject when it finishes, FinishProject destroys
                    // m_prevProjectController.
                    m_lastActiveProject = m_currActiveProject;

                    // Projects with an opening wait again, timed by OnUpdate; the rest finish
                    // right away.
                    if( projectInstance.basicData.hasOpening )
                    {
                        projectInstance.basicData.stage = (int)EProjectStage.WaitForOpening;

                        if( m_currActiveProject == projectInstance )
                        {
                            m_currActiveProject = null;
                        }
                        else if( m_lastActiveProject == projectInstance )
                        {
                            m_lastActiveProject = null;
                        }

                        // Navigation buttons are refreshed so they show the cleared active
                        // project.
                        NavigationButton.RefreshAllNavButtons();
                    }
                    else
                    {
                        // Project is complete.
                        FinishProject( projectInstance );

						// Save and refresh save meta data for "save_power_reason" stats award (for finished projects)
						gtGameManager.instance.MarkForSave();

                        // Make sure we clear any active project.
                        if( m_currActiveProject == projectInstance )
                        {
                            m_currActiveProject = null;
                        }
                        else if( m_lastActiveProject == projectInstance )
                        {
                            m_lastActiveProject = null;
                        }

                        NavigationButton.RefreshAllNavButtons();
                    }
                    break;

                // End of the opening wait: the news item is shown and the project finishes, though
                // FinishProject only queues the deletion.
                case EProjectStage.WaitForOpening:
                    m_projectController.SetSceneVariablesForProject( projectInstance );

                    // Show the starnews item if we have one.
                    m_projectController.ShowStarnewWaitForOpening( projectInstance );

                    // Project is complete.
                    FinishProject( projectInstance );

					// Save and refresh save meta data for "save_power_reason" stats award (for finished projects)
					gtGameManager.instance.MarkForSave();
                    break;

                default:
                    // The controller gets a chance to handle stages this switch doesn't, such as
                    // Creation; an exception follows if it returns false.
                    if( !m_projectController.HandleUnknownStage( projectInstance, projectInstance.basicData.stage ) )
                    {
                        throw new gtProjectException( projectInstance, string.Format( "Bad project stage {0}", projectInstance.basicData.stage ), BlErrorCode.kBadOperation );
                    }
                    break;
            }
        }

        /// <summary>
        /// Tells the server that the current project's working stage has started, sending its
        /// projectId and the chosen scene id. It needs m_currActiveProject to be set.
        /// </summary>
        public void SendStartWorkingStage()
        {
            // When no scene was chosen, the working scene whose id equals the theme id is used,
            // else the first one. A failure is logged instead of thrown.
            if( null == m_CurrActiveScene )
            {
                try
                {
                    for( int i = 0; i < m_currActiveProject.projectDef.workingStage.scenes.Count; i++ )
                    {
                        if( m_currActiveProject.projectDef.workingStage.scenes[i].id == m_currActiveProject.basicData.themeId )
                        {
                            m_CurrActiveScene = m_currActiveProject.projectDef.workingStage.scenes[i];
                            break;
                        }
                    }

                    if( null == m_CurrActiveScene )
                    {
                        // fall back to first scene
                        m_CurrActiveScene = m_currActiveProject.projectDef.workingStage.scenes[0];
                    }

                }
                catch
                {
                    gtLogger.LogError( "Can't get the current active scene from the working stage list in the project data. Need that to pass to the server!" );
                }

            }

            // Displayed project tasks are cleared before the request, so old ones don't show while
            // the reply is pending.
            gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards( new List<AppProtos.DisplayedTask>(), gtTaskManager.DisplayedTaskType.ProjectTasks );

            RestProjectWorkingStart restStartWorkingStageRequest = new RestProjectWorkingStart( m_currActiveProject.projectDef.projectId, m_CurrActiveScene.id, SendStartWorkingStageSuccess, SendStartWorkingStageFailure );
            NetworkRestCenter.Instance.Execute(restStartWorkingStageRequest);
        }

        private void SendStartWorkingStageFailure( AppProtos.Error restStartWorkingStageResponse )
        {
            gtLogger.LogError( "Start working stage Rest call request failed with error message: " + restStartWorkingStageResponse.message );
        }

        private void SendStartWorkingStageSuccess( AppProtos.ProjectWorkingResponse restStartWorkingStageResponse )
        {
            if( restStartWorkingStageResponse.status == AppProtos.ProjectWorkingResponse.Status.Success )
            {
                // On success, the server's maximum note count becomes the note potential, and its
                // displayed tasks replace the cleared list.
                ProjectController.SetNotePotential( restStartWorkingStageResponse.maxNotesPossible );

                gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards( restStartWorkingStageResponse.displayedTasks, gtTaskManager.DisplayedTaskType.ProjectTasks );
            }
            else
            {
                // Any other status shows an error dialog that restarts and is also logged.
                string messageText = "Start working scene API call returned an error: " + 
                    restStartWorkingStageResponse.status;
                    
                NetworkErrorHandler.Instance.showErrorConfirmAndRestart( restStartWorkingStageResponse.GetType().Name, restStartWorkingStageResponse.status.ToString(), messageText );
                gtLogger.LogError( messageText );
            }
        }

        public void RestSendCompleteProject( ProjectInstance projInstance )
        {
            // The lambda captures the instance, so the success handler receives it together with
            // the response.
            RestCompleteProject restCompleteProject = new RestCompleteProject( projInstance.projectDef.projectId, (response) => { RestSendCompleteProjectSuccess( response, projInstance ); }, RestSendCompleteProjectFailure );
            NetworkRestCenter.Instance.Execute(restCompleteProject);
        }

        private void RestSendCompleteProjectFailure( AppProtos.Error restprojectCompleteResponse )
        {
            gtLogger.LogError( "Complete project Rest call request failed with error message: " + restprojectCompleteResponse.message );
        }

        private void RestSendCompleteProjectSuccess( AppProtos.ProjectCompleteResponse projectCompleteResponse, ProjectInstance project )
        {
            if( projectCompleteResponse.status == AppProtos.ProjectCompleteResponse.Status.Success )
            {
                // The awards are stored on the instance's role, so the completed instance needs a
                // non-null role here.
                project.role.projectRewards = projectCompleteResponse.awards;
                m_projectController.PresentProjectRewards( project );

                // Level awards are handed on only when the list is non-empty.
                if( projectCompleteResponse.levelAwards.Count > 0 )
                {
                    AwardHandler.Instance.HandleRewards( projectCompleteResponse.levelAwards );
                }

                WELBEREXGameManager.Instance.Player.SetupNewsFeedData( projectCompleteResponse.userNewsfeedData );
            }
            else
            {
                string messageText = "There was an error status in the return of the project complete call: " + 
                    projectCompleteResponse.status;

                NetworkErrorHandler.Instance.showErrorConfirmAndRestart( projectCompleteResponse.GetType().Name, projectCompleteResponse.status.ToString(), messageText );
                gtLogger.LogError( messageText );                
            }
        }

        /// <summary>
        /// Queues the instance for deletion, or for dates every matching date, and destroys the
        /// controller tied to it. It then reports completion to analytics. The instance stays in
        /// the list until the next sweep.
        /// </summary>
        public void FinishProject( ProjectInstance projectInstance )
        {
            if( projectInstance == null )
            {
                return;
            }

            // Mark matching dates for deletion.
            if( ( projectInstance.projectDef.projectType == EProjectType.Date ) && ( projectInstance.basicData.npcHomeOwnerId != 0 ) )
            {
                // A date with an NPC owner removes every date for the same owner whose first
                // working scene is the same object. The finished date matches itself, so it is
                // queued too when it is in the list.
                for( int i = 0; i < ProjectInstanceList.Count; ++i )
                {
                    ProjectInstance otherProjectInstance = ProjectInstanceList[i];
                    if( otherProjectInstance.projectDef.projectType != EProjectType.Date )
                    {
                        continue;
                    }

                    if( otherProjectInstance.basicData.npcHomeOwnerId != projectInstance.basicData.npcHomeOwnerId )
                    {
                        continue;
                    }

                    if( otherProjectInstance.projectDef.workingStage.scenes[0] != projectInstance.projectDef.workingStage.scenes[0] )
                    {
                        continue;
                    }

                    // DeleteProjectInstance only queues, so the list being looped over keeps its
                    // size.
                    DeleteProjectInstance( otherProjectInstance );
                }
                RefreshProjectVars();
            }
            else
            {
                // Mark this project for deletion.
                DeleteProjectInstance( projectInstance );
            }

            // Destroy the project controller so we reset state for the next project.
            if( projectInstance == CurrActiveProject )
            {
                // When the instance is neither the current nor the last active project, no
                // controller is destroyed.
                Destroy( m_projectController );
            }
            else if( projectInstance == LastActiveProject )
            {
                Destroy( m_prevProjectController );
            }

            if( projectInstance != null && projectInstance.projectDef != null )
            {
                WELBEREXAnalyticsManager.Instance.ProjectComplete( projectInstance.projectDef.projectId );
            }
        }

        /// <summary>
        /// Marks the instance and queues it once; a duplicate call returns after marking. Past
        /// kProjectManager_MaxInstances queued entries, the instance is still marked, so lookups
        /// skip it, but SweepDeadProjects does not remove it.
        /// </summary>
        protected void DeleteProjectInstance( ProjectInstance projectInstance )
        {
            projectInstance.markedForDeletion = true;
            // avoid added it if it already exists in the dead instances lists
            for( int i = 0; i < m_numProjectsMarkedForDelete; ++i )
            {
                if( projectInstance == m_deadInstances[ i ] )
                {
                    return;
                }
            }

            // Mark for deletion.
            if( m_numProjectsMarkedForDelete < kProjectManager_MaxInstances )
            {
                m_deadInstances.Add( projectInstance );
                ++m_numProjectsMarkedForDelete;
            }
        }

        /// <summary>
        /// Returns the counter and then increments it, so the first instance gets 0 and the second
        /// gets 1. An id of 0 is also the no-filter value in GetProjectInstanceForScene.
        /// </summary>
        protected int NextUniqueProjectInstanceId()
        {
            return m_nextUniqueInstanceId++;
        } 

        /// <summary>
        /// sceneName is a hash. Does nothing unless the scene is one of the project's working
        /// scenes. Each visible task group starts a task category with its display amount, and the
        /// last argument is false during a pre-scene-change load.
        /// </summary>
        protected void SetTaskAnchors( ProjectInstance projectInstance, int sceneName, bool bPreSceneChange = false )
        {
            if( !ProjectUsesScene( projectInstance.projectDef, sceneName, EProjectStage.Working ) )
            {
                return;
            }

            for( int i = 0; i < projectInstance.projectDef.numTaskGroups; ++i )
            {
                SProjectTaskGroup taskGroup = projectInstance.projectDef.pTaskGroups[i];
                if( taskGroup.displayType == EProjectGroupDisplayType.Hidden )
                {
                    continue;
                }

                gtStaticComponent<gtTaskManager>.Instance.StartCategory( TaskTypes.Project, taskGroup.groupName, taskGroup.displayAmt, !bPreSceneChange );
            }
        }

        /// <summary>
        /// Sweeps pending deletions. When a different project is current, it is kept as
        /// LastActiveProject so it can still be referenced after the new project starts.
        /// </summary>
        public void PrepBeginProject( ProjectInstance projectInstance )
        {
            SweepDeadProjects();

            // Tell project controller that a project is about to begin, so if current project
            // object is invalidated by killing projects (e.g., starring in a photoshoot kills multiple),
            // the client can still reference it.
            if( null != m_currActiveProject && projectInstance != m_currActiveProject )
            {
                m_lastActiveProject = m_currActiveProject;
            }
        }

        /// <summary>
        /// Starts a project at Audition, makes it current and picks its first scene.
        /// Non-Professional projects with audition scenes get the first audition scene, others the
        /// first working scene, and otherwise there is none. Always returns kSuccess.
        /// </summary>
        public BlErrorCode BeginProject( ProjectInstance projectInstance )
        {
            SweepDeadProjects();

            // Always make sure stage is at least audition.
            projectInstance.basicData.stage = (int)EProjectStage.Audition;

            // Set specific variables.
            m_projectController.SetSceneVariablesForProject( projectInstance );

            // Repeats PrepBeginProject's bookkeeping, so calling both methods gives the same
            // result as calling this one.
            if( null != m_currActiveProject && projectInstance != m_currActiveProject )
            {
                m_lastActiveProject = m_currActiveProject;
            }

            m_currActiveProject = projectInstance;

            if( ( m_currActiveProject.projectDef.projectType != EProjectType.Professional )
             && ( null != m_currActiveProject.projectDef.auditionStage )
             && m_currActiveProject.projectDef.auditionStage.scenes.Count > 0 )
            {
                m_CurrActiveScene = projectInstance.projectDef.auditionStage.scenes[0];
            }
            else if( ( null != m_currActiveProject.projectDef.workingStage )
                     && m_currActiveProject.projectDef.workingStage.scenes.Count > 0 )
            {
                m_CurrActiveScene = projectInstance.projectDef.workingStage.scenes[0];
            }
            else
            {
                m_CurrActiveScene = null;
            }

            // Both notifications come after the scene choice above.
            m_projectController.ProjectStarted( projectInstance );

            WELBEREXGameManager.Instance.LogProjectStarted( projectInstance, "start" );

            return BlErrorCode.kSuccess;
        }

        /// <summary>
        /// Only Audition and Working have stage data; every other stage gives null.
        /// </summary>
        private SProjectStage GetProjectStage( SProjectDef projectDef, EProjectStage stage )
        {
            switch( stage )
            {
                case EProjectStage.Audition:        return projectDef.auditionStage;
                case EProjectStage.Working:         return projectDef.workingStage;
            }
            return null;
        }

        /// <summary>
        /// Finds a live Audition or Working instance that uses the given scene hash. With no
        /// prevProj, the first match is returned. With one, matches are skipped until prevProj is
        /// passed and the next match is returned, so repeated calls cycle forward. Example: for
        /// matches A, B and C, prevProj B returns C, and prevProj C returns null.
        /// </summary>
        public ProjectInstance GetProjectInstanceForEntrance( int targetSceneName, ProjectInstance prevProj )
        {
            bool skip = true;
            if( null != prevProj )
            {
                skip = false;
            }

            for( int i = 0; i < ProjectInstanceList.Count; ++i )
            {
                ProjectInstance projectInstance = ProjectInstanceList[i];
                var projectDef = projectInstance.projectDef;
                if( projectInstance.markedForDeletion )
                {
                    continue;
                }

                if( projectInstance.basicData.stage == (int)EProjectStage.Working )
                {
                    if( !ProjectUsesScene( projectDef, targetSceneName, EProjectStage.Working ) )
                    {
                        continue;
                    }
                }
                else if( projectInstance.basicData.stage == (int)EProjectStage.Audition )
                {
                    if( !ProjectUsesScene( projectDef, targetSceneName, EProjectStage.Audition ) )
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }

                if( !skip && prevProj == projectInstance )
                {
                    skip = true;
                    continue;
                }
                else if( !skip )
                {
                    continue;
                }

                // These are set only on a hit; nothing here resets them on a miss.
                gtVariableTable.SetValue( gtHelpers.Hash( "has_project" ), 1 );
                gtVariableTable.SetString( "project_name", projectDef.nameDesc );

                return projectInstance;
            }

            return null;
        }

        /// <summary>
        /// Finds the first live instance whose definition is listed for the scene's location and
        /// which uses the scene in its current stage. A uniqueId of 0 accepts any instance. On a
        /// hit, it publishes the project's name, scene hash and unique id to the variable table.
        /// </summary>
        public ProjectInstance GetProjectInstanceForScene( string sceneName, int uniqueId = 0 )
        {
            // quick opt
            LocationData locationData = gtGameManager.GetLocationDataFromSceneName( sceneName );
            // Scenes without location data or without listed projects return at once, before any
            // hashing or scanning of instances.
            if( locationData == null || locationData.locationProjects == null || locationData.locationProjects.Length < 1 )
            {
                return null;
            }

            int sceneHash = gtHelpers.Hash( sceneName );
            for( int i = 0; i < ProjectInstanceList.Count; ++i )
            {
                ProjectInstance projectInstance = ProjectInstanceList[i];
                if( projectInstance.markedForDeletion )
                {
                    continue;
                }

                SProjectDef projectDef = projectInstance.projectDef;

                bool matchFound = false;
                for( int j = 0; j < locationData.locationProjects.Length; j++ )
                {
                    // Location entries are plain names and are hashed on every comparison against
                    // nameHash.
                    if( gtHelpers.Hash( locationData.locationProjects[j] ) == projectDef.nameHash )
                    {
                        matchFound = true;
                        break;
                    }
                }

                if( !matchFound )
                {
                    continue;
                }

                if( !ProjectUsesScene( projectDef, sceneHash, (EProjectStage)projectInstance.basicData.stage ) )
                {
                    continue;
                }

                if( uniqueId != 0 && uniqueId != projectInstance.basicData.uniqueId )
                {
                    continue;
                }

                gtVariableTable.SetValue( gtHelpers.Hash( "has_project" ), 1 );
                gtVariableTable.SetString( "project_name", projectDef.nameDesc );
                gtVariableTable.SetValue( gtHelpers.Hash( "active_project_scene" ), gtHelpers.Hash( sceneName ) );
                gtVariableTable.SetValue( gtHelpers.Hash( "active_project_id" ), projectInstance.basicData.uniqueId );

                return projectInstance;
            }

            return null;
        }

        /// <summary>
        /// Takes a name hash, not a string; Create passes gtHelpers.Hash of a name. Returns null
        /// when nothing matches.
        /// </summary>
        public SProjectDef GetProjectDefByName( int projectName )
        {
            for( int i = 0; i < m_projectDefs.Count; ++i )
            {
                if( m_projectDefs[i].nameHash == projectName )
                {
                    return m_projectDefs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches projectId, the id sent to the server, rather than the id field used by
        /// ProjectDefExists and RemoveProjectDefs.
        /// </summary>
        public SProjectDef GetProjectDefById( int pid )
        {
            for( int i = 0; i < m_projectDefs.Count; ++i )
            {
                if( m_projectDefs[i].projectId == pid )
                {
                    return m_projectDefs[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns half the role's time using integer division, so a role time of 601 gives 300.
        /// Returns 0 when the definition or its role is missing.
        /// </summary>
        public int GetProjectReleaseTime( int pid )
        {
            SProjectDef pDef = GetProjectDefById( pid );

            if( pDef != null )
            {
                SProjectRole projectRole = GetRoleById( pDef.roleName );

                if( projectRole != null )
                {
                    return projectRole.timeSeconds / 2;
                }
            }

            return 0;
        }

        public SProjectRole GetRoleById( int id )
        {
            for( int i = 0; i < m_projectRoles.Count; ++i )
            {
                if( m_projectRoles[i].id == id )
                {
                    return m_projectRoles[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every role the controller accepts for minTime and fameModifier into a full-size
        /// array. It then picks one with Random_NextInt between 0 and the last filled index.
        /// Returns null when there are no roles or none is accepted.
        /// </summary>
        public SProjectRole GetRandomRole( int minTime, float fameModifier )
        {
            if( m_projectRoles.Count == 0 )
            {
                return null;
            }

            SProjectRole[] projectRoles = new SProjectRole[m_projectRoles.Count];
            int numProjectRoles = 0;
            for( int i = 0; i < m_projectRoles.Count; ++i )
            {
                SProjectRole role = m_projectRoles[i];
                if( m_projectController.SelectRandomRole( role, minTime, fameModifier ) )
                {
                    projectRoles[numProjectRoles] = role;
                    ++numProjectRoles;
                }
            }

            if( numProjectRoles < 1 )
            {
                return null;
            }

            return projectRoles[ gtHelpers.Random_NextInt( 0, numProjectRoles - 1 ) ];
        }

        /// <summary>
        /// Publishes the counts of Professional, Date and Starbeans instances in Audition or
        /// Working under the variable names below. Instances queued for deletion but not yet swept
        /// are still counted.
        /// </summary>
        private void RefreshProjectVars()
        {
            // Set counts for quests.
            var num_dates = 0;
            var num_professional = 0;
            var num_starbeans = 0;

            for (int i = 0; i < ProjectInstanceList.Count; ++i)
            {
                ProjectInstance projectInstance = ProjectInstanceList[i];
                if (projectInstance.basicData.stage != (int)EProjectStage.Working &&
                    projectInstance.basicData.stage != (int)EProjectStage.Audition)
                {
                    continue;
                }

                if( projectInstance.projectDef.projectType == EProjectType.Professional )
                {
                    ++num_professional;
                }

                if( projectInstance.projectDef.projectType == EProjectType.Date )
                {
                    ++num_dates;
                }

                if (projectInstance.projectDef.projectType == EProjectType.Starbeans)
                {
                    ++num_starbeans;
                }
            }

            gtVariableTable.SetValue(gtHelpers.Hash("num_dates"), num_dates);
            gtVariableTable.SetValue(gtHelpers.Hash("num_professional"), num_professional);
            gtVariableTable.SetValue(gtHelpers.Hash("num_starbeansshifts"), num_starbeans);
        }

        /// <summary>
        /// Rebuilds one saved instance. It attaches the definition by name hash and the role by id,
        /// resets runtime-only fields, switches the controller to the definition's type and replays
        /// the controller hooks for its stage. Returns null when the definition is unknown or the
        /// controller asks to skip it; the caller adds only non-null results to the list.
        /// </summary>
        private ProjectInstance CreateProjectFromSerializedData( ProjectInstance instance, ProjectInstanceSerializeData serializedData, gtStringTable stringTable )
        {
            if( null == instance )
            {
                gtLogger.LogError( "managers", BlErrorCode.kBadData );
                return null;
            }

            // projectDefName is a name hash, as SerializeOut writes it from nameHash.
            SProjectDef projectDef = GetProjectDefByName( serializedData.projectDefName );
            if( null == projectDef )
            {
                gtLogger.LogError( "managers", BlErrorCode.kItemNotFound );
                return null;
            }

            // Fix up project object state.
            instance.basicData = serializedData.basicData;
            instance.projectDef = projectDef;

            // No slot in the task manager
            instance.taskManagerSlot = -1;
            instance.markedForDeletion = false;

            instance.role = GetRoleById( serializedData.roleId );

            // Each loaded instance sets the controller type in turn, so the last one loaded
            // decides which controller is live afterwards.
            SetProjectController( projectDef );
            // A true result here drops the instance, and SerializeIn skips it.
            if( m_projectController.ProjectShouldBeLoaded( serializedData.projectDefName ) )
            {
                return null;
            }

            // Instances saved in Creation get no scene variables, but the creation callback below
            // still runs for every kept instance.
            if( instance.basicData.stage != (int)EProjectStage.Creation ) //don't set initial variables if project just created
            {
                m_projectController.SetSceneVariablesForProject( instance );

                // Instances saved between finishing work and the next stage call get the
                // controller's completion handling replayed.
                if( instance.basicData.stage == (int)EProjectStage.WaitForWorkingFinished && instance.basicData.stage != (int)EProjectStage.Working )
                {
                    // This is a project that just finished saved when working, and we have completed a project. 
                    m_projectController.CompletedProjectSerializedIn( instance );
                }
            }


            m_projectController.ProjectInstanceCreated( instance );

            return instance;
        }

        /// <summary>
        /// Removes queued instances from the list and empties the queue; called again with nothing
        /// queued, it does nothing.
        /// </summary>
        private void SweepDeadProjects()
        {
            // Delete all projects currently marked for deletion.
            for( int i = 0; i < m_numProjectsMarkedForDelete; ++i )
            {
                ProjectInstance projectToDelete = m_deadInstances[i];
                ProjectInstanceList.Remove( projectToDelete );
            }
            if ( m_deadInstances != null )
            {
                m_deadInstances.Clear();
            }
            m_numProjectsMarkedForDelete = 0;
        }

        /// <summary>
        /// Chooses the controller type from the project type: Professional, SongRecord, MusicVideo
        /// and Concert each have their own. Null keeps the base WELBEREXProjectController, and any
        /// other type asserts and keeps it too. A controller of the same type is reused; otherwise
        /// the old one is destroyed and a new component is added, linked to this manager and
        /// started.
        /// </summary>
        private void SetProjectController( SProjectDef projectDef )
        {
            // Grab the most upto date Type.
            Type type = typeof( WELBEREXProjectController );
            if( null != projectDef )
            {
                switch( projectDef.projectType )
                {
                    case EProjectType.Professional:
                        type = typeof( WELBEREXPartyPC );
                        break;
                    case EProjectType.SongRecord:
                        type = typeof( WELBEREXSongRecordingPC );
                        break;
                    case EProjectType.MusicVideo:
                        type = typeof( WELBEREXMusicVideoPC );
                        break;
                    case EProjectType.Concert:
                        type = typeof( WELBEREXConcertPC );
                        break;
                    default:
                        CIEDebug.Assert( false, "All project types should have a project controller, it makes sure to succeed/start projects properly." );
                        break;
                }
            }
            if( null != m_projectController )
            {
                if( m_projectController.GetType() == type )
                {
                    // On reuse, the previous controller and the current controller are the same
                    // object.
                    m_prevProjectController = m_projectController;
                    return;
                }

                // The outgoing controller is kept in m_prevProjectController while it is
                // destroyed.
                m_prevProjectController = m_projectController;
                Destroy( m_prevProjectController );
            }


            m_projectController = (ProjectController)gameObject.AddComponent( type );
            m_projectController.ProjectManager = this;
            m_projectController.StartController();

        }

        /// <summary>
        /// Save block for the project instances. SerializeIn reads in the order SerializeOut
        /// writes: a count, then one object per instance.
        /// </summary>
        public class SSaveData : IGtSerializable
        {
            public List<ProjectInstance>       projectInstanceList;

            public SSaveData()
            {
                // Allocate lists.
                projectInstanceList = new List<ProjectInstance>();
            }

            public BlErrorCode SerializeOut( gtBuffer buffer )
            {
                // The count comes first so SerializeIn knows how many objects to read.
                buffer.AppendValue( projectInstanceList.Count );
                for( int i = 0; i < projectInstanceList.Count; ++i )
                {
                    ProjectInstance instance = projectInstanceList[i];

                    ProjectInstanceSerializeData serializedData = new ProjectInstanceSerializeData();
                    serializedData.basicData            = instance.basicData;
                    serializedData.projectDefName       = instance.projectDef.nameHash;
                    // A role id of 0 is written when the instance has no role.
                    serializedData.roleId               = ( null != instance.role ? instance.role.id : 0 );
                    serializedData.taskData             = null;

                    buffer.AppendObject( serializedData );
                }

                return BlErrorCode.kSuccess;
            }

            public BlErrorCode SerializeIn( gtBuffer buffer )
            {
                var stringTable = buffer.StringTable;
                var num = buffer.ReadInt32();
                for (int i = 0; i < num; ++i)
                {
                    ProjectInstanceSerializeData serializedData = buffer.ReadObject<ProjectInstanceSerializeData>();

                    if( null == serializedData )
                    {
                        continue;
                    }

                    ProjectInstance projectInstance = new ProjectInstance();

                    // Built through the manager's static instance, which also switches its
                    // controller; instances it rejects are skipped rather than added.
                    projectInstance = gtStaticComponent<ProjectManager>.Instance.CreateProjectFromSerializedData( projectInstance, serializedData, stringTable );

                    if( null == projectInstance )
                    {
                        continue;
                    }

                    projectInstanceList.Add( projectInstance );
                }

                return BlErrorCode.kSuccess;
            }
        }
    }
}
