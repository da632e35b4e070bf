using System.Globalization;

/// <summary>
/// Conversions of strings.
/// </summary>
public static class StringX
{
	/// <summary>
	/// The whole number the text holds, or 0 when it holds none.
	/// </summary>
	public static int IntValue(this string text)
	{
		int value;
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
		{
			return value;
		}
		return 0;
	}
}
