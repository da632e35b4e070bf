/*
 * Supplies a fallback ProjectController whose hooks mostly do nothing or return fixed answers.
 * Only two hooks reach other code. OnPreSceneChange passes the scene name to
 * ProjectManager.LoadedNewScene, and LoadProjectLocation starts a scene transition through
 * gtGameManager. None of the hooks keep state, so the order in which they are called does not
 * affect their results.
 */
using UnityEngine;
using pellaNo;
using AppProtos;
using pellaNo.GameSystems;
using pellaNo.Objects;


namespace pellaNo.Manager
{
	public class DefaultProjectController : ProjectController
	{
		public DefaultProjectController() {}

		/// <summary>
		/// Returns true for any projectDefName, so this controller never filters a project out of
		/// loading.
		/// </summary>
		public override bool ProjectShouldBeLoaded( int projectDefName )
		{
			return true;
		}

		public override bool CanPresentProjectRewards( ProjectInstance projectInstance )
		{
			return true;
		}

		public override void CompletedProjectSerializedIn( ProjectInstance projectInstance )
		{
		}

		/// <summary>
		/// Passes the incoming scene name to ProjectManager.LoadedNewScene before the change, with
		/// the second and third arguments fixed at true and 0 on every call.
		/// </summary>
		public override void OnPreSceneChange( string sceneName )
		{
			ProjectManager.LoadedNewScene( sceneName, true, 0 );
		}

		public override void OnLoadedNewScene( ProjectInstance projectInstance )
		{
		}

		public override void StartController( )
		{
		}

		public override void PresentProjectRewards( ProjectInstance projectInstance )
		{
		}

		public override void PresentAuditionBonusPoints( ProjectInstance projectInstance, SProjectStage stage )
		{
		}

		/// <summary>
		/// Returning false reports the stage id as not handled here; the projectInstance is not
		/// touched.
		/// </summary>
		public override bool HandleUnknownStage( ProjectInstance projectInstance, int stageID )
		{
			return false;
		}

		public override void HandleTutorialProjectsCreation( ProjectInstance projectInstance )
		{
		}

		/// <summary>
		/// Only loc.name is read to start the transition; every other field of loc is ignored.
		/// </summary>
		public override void LoadProjectLocation( ProjectInstance projectInstance, SProjectStageScene loc )
		{
			gtGameManager.StartSceneTransition(loc.name);
		}

		public override void ProjectInstanceCreated( ProjectInstance projectInstance )
		{
		}

		public override void ProjectStarted( ProjectInstance projectInstance )
		{
		}

		public override void ProjectCompleted( ProjectInstance newProjectInstance, EProjectType project, SProjectStage stage )
		{
		}

		public override void ShowStarnewItem( ProjectInstance projectInstance, SProjectStage stage )
		{
		}

		/// <summary>
		/// Returns true without reading cmd.
		/// </summary>
		public override bool HandleStageLoadCommands( gtCommand cmd )
		{
			return true;
		}

		public override void HandlePlacedNpcs( ProjectInstance activeProject, SProjectStage stage )
		{
		}

		public override void SetSceneVariablesForProject( ProjectInstance projectInstance )
		{
		}

		/// <summary>
		/// Returns false whatever the role, minTime or fameModifier.
		/// </summary>
		public override bool SelectRandomRole( SProjectRole role, int minTime, float fameModifier )
		{
			return false;
		}

		/// <summary>
		/// Neither ref parameter is written, so minProficiency and maxProficiency keep the caller's
		/// values while the method returns false.
		/// </summary>
		public override bool HandleAuditionThreshold( SAuditionThreshold auditionThreshold, SProjectDef projectDef, ref int minProficiency, ref int maxProficiency  )
		{
			return false;
		}

		public override void SetupFakeTweet( ProjectInstance projectInstance )
		{
		}

		public override void HandleProjectVariable( ProjectInstance projectInstance, int varName, string varValue )
		{
		}

		public override void ShowStarnewWaitForOpening( ProjectInstance projectInstance )
		{
		}
	}
}
