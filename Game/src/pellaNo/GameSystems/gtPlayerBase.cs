using UnityEngine;

namespace pellaNo.GameSystems
{
	//Put all the player's stats in here so that UI and inventory scripts can take care of their own thing
	[System.Serializable]
	public class gtPlayerBase
	{
		//These are all default values
		public int Level = 1;
	}
}
