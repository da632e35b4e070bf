/// <summary>
/// The player's numbers as the login gives them, read by Player.SetBasicMetrics. Fame is kept as
/// an int, as the player holds it.
/// </summary>
public class UserMetrics_DTO
{
	public UserMetrics_DTO(long xp, int energy, long softCurrency, long hardCurrency, long fame, int fanCount)
	{
		this.XP = xp;
		this.Energy = energy;
		this.SoftCurrency = softCurrency;
		this.HardCurrency = hardCurrency;
		this.Fame = (int)fame;
		this.FanCount = fanCount;
	}

	public long XP { get; private set; }
	public int Energy { get; private set; }
	public long SoftCurrency { get; private set; }
	public long HardCurrency { get; private set; }
	public int Fame { get; private set; }
	public int FanCount { get; private set; }
}
