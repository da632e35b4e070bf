using AppProtos;
using pellaNo.Manager;
using UnityEngine;
using System.Collections.Generic;

namespace pellaNo.GameSystems
{
	[System.Serializable]
	public class SProjectImporter
	{
		public SProjectImporter()
		{
		}

		#region Public Methods

		/// <summary>
		/// Import project data from the static data files.
		/// First loads all project roles, then all projects
		/// </summary>
		/// <param name='projectManager'>
		/// The project manager
		/// </param>
		public void ImportProject(ProjectManager projectManager)
		{
			// All project roles for all projects
			// The project roles need to be loaded BEFORE the project phases.
			ProjectImporterStaticData.ParseProjectRoles(projectManager);

			// The project definition list
			List<SProjectDef> projectDefs = new List<SProjectDef>();

			// Now load all project definition data from the static data csv
			BlErrorCode loadResult = LoadProjectsFromStaticData(projectDefs);

			// Check for load failure
			if (loadResult != BlErrorCode.kSuccess)
			{
				// Loading is not aborted: the defs that parsed are still handed to the project
				// manager below.
				gtLogger.LogError("game", "Failed to load projects from static data");
			}

			gtLogger.Log("game", "ProjectImporter successfully imported {0} project files", projectDefs.Count);

			projectManager.AddProjectDefs(projectDefs);
		}

		#endregion

		#region Private Methods


		/// <summary>
		/// Loads the projects from static data.
		/// </summary>
		/// <returns>The projects from static data.</returns>
		/// <param name="projectDefs">Project definitions.</param>
		private BlErrorCode LoadProjectsFromStaticData(List<SProjectDef> projectDefs)
		{
			BlErrorCode result = BlErrorCode.kSuccess;
			// The failure is kept in its own flag because result only holds the last row's status,
			// so a later success would hide an earlier failure.
			bool hadError = false;

			// A null Project table yields an empty list and kSuccess.
			if (StaticDataManager.Instance.Project != null)
			{
				List<Project> projectDataList = StaticDataManager.Instance.Project;
				for (int i = 0; i < projectDataList.Count; ++i)
				{
					// A fresh def per row, so a row that fails to parse is dropped and never
					// half-added.
					SProjectDef projectDef = new SProjectDef();

					result = ProjectImporterStaticData.ParseProjectData(projectDataList[i], projectDef);

					if (result == BlErrorCode.kSuccess)
					{
						projectDefs.Add(projectDef);
					}
					else
					{
						hadError = true;
						gtLogger.LogError("game", result, string.Format("Failed parsing project {0}", projectDef.name));
					}
				}
			}

			if (hadError)
			{
				return BlErrorCode.kBadData;
			}

			return BlErrorCode.kSuccess;
		}

		#endregion
	}
}
