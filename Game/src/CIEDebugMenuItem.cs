/// <summary>
/// An entry of the debug menu; CIEDebugMenuFolder is the kind that holds other entries.
/// </summary>
public class CIEDebugMenuItem
{
}
