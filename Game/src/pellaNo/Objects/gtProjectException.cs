/*
 * Exception that carries the ProjectInstance involved; its message begins with the error code,
 * which it also logs under "objects".
 */
using System;
using pellaNo.GameSystems;

namespace pellaNo.Objects
{
public class gtProjectException : gtException
{
	public gtProjectException(ProjectInstance instance, string msg, BlErrorCode errorC ) : base(String.Format("{0}: {1}", errorC, msg))
	{
		projectInstance = instance;
		gtLogger.LogError( "objects", errorC, string.Empty );
	}

	public ProjectInstance ProjectInstance
	{
		get
		{
			return projectInstance;
		}
		set
		{
			projectInstance = value;
		}
	}

	private ProjectInstance    projectInstance;
}
}
