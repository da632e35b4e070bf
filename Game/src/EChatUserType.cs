/// <summary>
/// Who wrote a chat line, seen from the local player. The value indexes ChatItemInfo's bubble
/// colours, which hold one for each of the first three.
/// </summary>
public enum EChatUserType
{
	LocalPlayer = 0,
	Friend,
	Stranger,
	CSR
}
