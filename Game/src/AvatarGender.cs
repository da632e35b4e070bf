/// <summary>
/// The avatar's gender as the server stores it (same values as Player.eGender).
/// </summary>
public enum AvatarGender
{
	MALE = 1,
	FEMALE = 2,
}
