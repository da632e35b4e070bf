namespace pellaNo.Rendering
{
	/// <summary>
	/// Values must match the native renderer's flag list.
	/// </summary>
	public static class Batch2DFlags
	{
		// NOTE: keep in sync job2DRenderer.h ENUM_BATCH2D_FLAGS
		public const int kNone = 0;
		/// <summary>
		/// A single bit, combinable with later powers of two.
		/// </summary>
		public const int kUnscaledSprites = 1;
	};
}
