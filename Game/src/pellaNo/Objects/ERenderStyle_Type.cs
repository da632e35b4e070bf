/*
 * Render styles numbered 0 to 5, with None at 0 and Count (6) after the last real style.
 */
using pellaNo;
using pellaNo.IO;
using pellaNo.Serialization;

namespace pellaNo.Objects {
	public enum ERenderStyle_Type {
		None = 0,
		BlFont = 1,
		Bl2D = 2,
		BlSprite = 3,
		ThreePatch = 4,
		NinePatch = 5,
		Count,
	}
}
