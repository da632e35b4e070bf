/// <summary>
/// Plain data holder pairing an unsigned platform id with its name.
/// </summary>
public class Platform {
	public uint platformId;
public string platformName;
    public Platform() {}
}
