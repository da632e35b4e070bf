/// <summary>
/// Controller of a professional project: a paid job with no song, theme or audition menus before
/// its scenes, so the shared project flow of WELBEREXProjectController runs it as it is.
/// </summary>
public class WELBEREXProfessionalPC : WELBEREXProjectController
{
}
