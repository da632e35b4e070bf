// Stand-in for the namespace Crittercism.MiniJSON of a third-party plug-in: the game names it in a using directive only
// and uses none of its types, so it holds a single internal placeholder.
namespace Crittercism.MiniJSON
{
	internal static class Placeholder
	{
	}
}
