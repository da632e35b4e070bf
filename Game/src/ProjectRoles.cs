/*
 * Plain holder for a project role's level, name, ID, target and time.
 */
using UnityEngine;

public class ProjectRoles 
{
	public uint level;
	public string name;
	public uint    projectRoleId;	
	public int target;
	public uint time;
	
	public ProjectRoles()
	{
		
	}		

}
