/// <summary>
/// A named switch for one kind of log output. A category is created on or off and turned on and
/// off around the code whose output it covers.
/// </summary>
public class LogCategory
{
	static public LogCategory General = new LogCategory(false);
	static public LogCategory AssetManager = new LogCategory(false);
	static public LogCategory InAppPurchase = new LogCategory(false);

	private bool enabled;

	public LogCategory(bool enabled)
	{
		this.enabled = enabled;
	}

	public bool Enabled
	{
		get { return enabled; }
	}

	public void SetEnabled(bool enabled)
	{
		this.enabled = enabled;
	}
}
