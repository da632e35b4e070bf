/*
 * Bit flags, each a distinct power of two so they combine with |. For example, 2 | 8 = 10 marks
 * customization sprites with soft scale.
 */
namespace pellaNo.Rendering
{
	public static class FlashExporterBitStates
	{
		public const int kNone = 0;
		public const int kCustomizationSprites = 2;
		public const int KHasUnscaledSprites = 4;
		public const int KSoftScale = 8;
	};
}
