using System.Collections.Generic;

public class CIEDebugMenuFolder : CIEDebugMenuItem
{
	CIEDebugMenuFolder parentFolder;	// The parent folder for this folder.
	int viewIndex;
	/// <summary>
	/// Neither list is initialised here, so both start out null.
	/// </summary>
	List<CIEDebugMenuFolder> folders;	// The sub-folders in this folder.
	List<CIEDebugMenuItem> items;		// The items in this folder.
}
