namespace pellaNo.GameSystems
{
	/// <summary>
	/// A yes/no setting of the static data, which carries it as an int.
	/// </summary>
	public enum BooleanEnum
	{
		False = 0,
		True = 1
	}
}
