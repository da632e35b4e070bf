/*
 * Base Unity component for project-specific behaviour. Subclasses implement the abstract hooks for
 * project creation, start, completion, rewards, auditions, scene changes, stage loading and
 * serialization, while this class holds the ProjectManager reference and the rounded note
 * potential. SetNotePotential reads the manager's active project, so ProjectManager must be
 * assigned before it is called.
 */
using AppProtoSerializers;
using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;

namespace pellaNo.GameSystems
{
	public abstract class ProjectController : MonoBehaviour
	{
		private ProjectManager m_projectManager;

		public ProjectManager ProjectManager
		{
			get { return m_projectManager; }
			set { m_projectManager = value; }
		}

		public string ProjectIconName { get; protected set; }

		/// <summary>
		/// Number of valid skillnotes
		/// </summary>
		public int NotePotential { get; private set; }

		/// <summary>
		/// Changes NotePotential only while the active project is in the Working stage; with no
		/// active project, or in any other stage, the previous value stays. When the forced count
		/// constant is enabled, the argument is ignored. Otherwise the argument is rounded half up,
		/// so 3.5 gives 4 and 3.49 gives 3.
		/// </summary>
		public void SetNotePotential(float notePotential)
		{
			if (m_projectManager.CurrActiveProject != null)
			{
				if (m_projectManager.CurrActiveProject.basicData.stage == (int)EProjectStage.Working)
				{
					// If the forced cosmetic note count is enabled, skill note count is forced to the value set in GameConstants csv data.
					if (StaticDataManager.Instance.GameConstants.isForcedCosmeticNoteCountEnabled == (int)BooleanEnum.True)
					{
						NotePotential = StaticDataManager.Instance.GameConstants.forcedCosmeticNoteCount;
					}
					else
					{
						NotePotential = Mathf.FloorToInt(notePotential + 0.5f);
					}
				}
			}
		}

		/// <summary>
		/// Protected for subclasses; this class itself only starts it as null.
		/// </summary>
		protected ProjectInstance curProject = null;

		public abstract void StartController();

		public abstract void ProjectInstanceCreated(ProjectInstance newProjectInstance);

		public abstract void ProjectStarted(ProjectInstance newProjectInstance);

		public abstract void ProjectCompleted(ProjectInstance newProjectInstance,
													EProjectType project,
													SProjectStage stage);

		public abstract void PresentProjectRewards(ProjectInstance projectInstance);

		public abstract void PresentAuditionBonusPoints(ProjectInstance projectInstance, SProjectStage stage);

		public abstract bool ProjectShouldBeLoaded(int projectDefName);

		public abstract void OnPreSceneChange(string sceneName);

		public abstract void OnLoadedNewScene(ProjectInstance projectInstance);

		/// <summary>
		/// The proficiency bounds are passed by ref, so an implementation can change the caller's
		/// minimum and maximum.
		/// </summary>
		public abstract bool HandleAuditionThreshold(SAuditionThreshold auditionThreshold,
															SProjectDef projectDef,
															ref int minProficiency,
															ref int maxProficiency);

		public abstract bool HandleUnknownStage(ProjectInstance projectInstance, int stageID);

		public abstract bool SelectRandomRole(SProjectRole role, int minTime, float fameModifier);

		public abstract bool HandleStageLoadCommands(gtCommand cmd);

		public abstract bool CanPresentProjectRewards(ProjectInstance projectInstance);

		public abstract void HandleTutorialProjectsCreation(ProjectInstance projectInstance);

		public abstract void LoadProjectLocation(ProjectInstance projectInstance, SProjectStageScene loc);

		public abstract void SetSceneVariablesForProject(ProjectInstance projectInstance);

		public abstract void ShowStarnewItem(ProjectInstance projectInstance, SProjectStage stage);

		public abstract void HandlePlacedNpcs(ProjectInstance activeProject, SProjectStage stage);

		public abstract void SetupFakeTweet(ProjectInstance projectInstance);

		public abstract void HandleProjectVariable(ProjectInstance projectInstance, int varName, string varValue);

		public abstract void CompletedProjectSerializedIn(ProjectInstance projectInstance);

		public abstract void ShowStarnewWaitForOpening(ProjectInstance projectInstance);
	}
}
