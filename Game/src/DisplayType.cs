/*
 * Plain holder pairing a display type ID with its name.
 */
using UnityEngine;


public class DisplayType  
{
	public uint displayTypeId;
	public string displayTypeName;
	
	public DisplayType()
	{

	}		

}
