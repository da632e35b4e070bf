/// <summary>
/// Plain data holder pairing an unsigned genre id with its name.
/// </summary>
public class Genre {
	public uint genreId;
public string genreName;
    public Genre() {}
}
