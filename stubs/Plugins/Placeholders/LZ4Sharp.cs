// Stand-in for the namespace LZ4Sharp of a third-party plug-in: the game names it in a using directive only
// and uses none of its types, so it holds a single internal placeholder.
namespace LZ4Sharp
{
	internal static class Placeholder
	{
	}
}
