// Stand-in for NGUI's UILabel and NGUIText: a text widget and the text measuring it uses. There are no fonts:
// every glyph is taken as half the font size wide and a line as the font size high.
using System.Text;
using UnityEngine;

/// <summary>A widget showing text.</summary>
public class UILabel : UIWidget
{
	/// <summary>What happens when the text does not fit.</summary>
	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	string mText = string.Empty;

	/// <summary>Font size in pixels.</summary>
	public int fontSize = 16;

	/// <summary>What happens when the text does not fit.</summary>
	public Overflow overflowMethod = Overflow.ShrinkContent;

	/// <summary>Horizontal alignment.</summary>
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;

	/// <summary>The text shown; with ResizeHeight the height follows the wrapped text.</summary>
	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? string.Empty;
			if (overflowMethod == Overflow.ResizeHeight)
			{
				UpdateNGUIText();
				height = Mathf.Max(2, Mathf.RoundToInt(NGUIText.CalculatePrintedSize(mText).y));
			}
		}
	}

	/// <summary>Hands this label's settings to NGUIText for measuring.</summary>
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = fontSize;
		NGUIText.regionWidth = mWidth;
		NGUIText.maxLines = 0;
		NGUIText.alignment = alignment;
	}

	/// <summary>How many characters must go from the start of the text for the rest to fit on one line of the label.</summary>
	public int CalculateOffsetToFit(string text)
	{
		UpdateNGUIText();
		int fits = Mathf.FloorToInt(mWidth / NGUIText.GlyphWidth);
		return Mathf.Max(0, (text ?? string.Empty).Length - fits);
	}
}

/// <summary>Text measuring and wrapping for the label last handed over by UpdateNGUIText.</summary>
public static class NGUIText
{
	/// <summary>Horizontal alignment.</summary>
	public enum Alignment
	{
		Automatic,
		Left,
		Center,
		Right,
		Justified,
	}

	public static int fontSize = 16;
	public static int regionWidth = 1000000;
	public static int maxLines;
	public static Alignment alignment = Alignment.Left;

	internal static float GlyphWidth
	{
		get { return Mathf.Max(1, fontSize) * 0.5f; }
	}

	/// <summary>The width and height the text takes when wrapped to regionWidth.</summary>
	public static Vector2 CalculatePrintedSize(string text)
	{
		string wrapped;
		int savedLines = maxLines;
		maxLines = 0;
		WrapText(text, out wrapped, false);
		maxLines = savedLines;
		string[] lines = wrapped.Split('\n');
		int longest = 0;
		foreach (string line in lines)
		{
			longest = Mathf.Max(longest, line.Length);
		}
		return new Vector2(longest * GlyphWidth, lines.Length * Mathf.Max(1, fontSize));
	}

	/// <summary>
	/// Wraps the text at spaces (or mid-word) to regionWidth, keeping at most maxLines lines (0 for any).
	/// Returns true when the whole text fits.
	/// </summary>
	public static bool WrapText(string text, out string finalText, bool keepCharCount)
	{
		text = text ?? string.Empty;
		int perLine = Mathf.Max(1, Mathf.FloorToInt(regionWidth / GlyphWidth));
		StringBuilder result = new StringBuilder();
		int lines = 0;
		bool fits = true;
		foreach (string paragraph in text.Split('\n'))
		{
			string rest = paragraph;
			do
			{
				if (maxLines > 0 && lines == maxLines)
				{
					fits = false;
					break;
				}
				int cut = rest.Length;
				if (cut > perLine)
				{
					int space = rest.LastIndexOf(' ', perLine);
					cut = space > 0 ? space : perLine;
				}
				if (lines > 0)
				{
					result.Append('\n');
				}
				result.Append(rest.Substring(0, cut));
				rest = rest.Substring(cut).TrimStart(' ');
				lines++;
			}
			while (rest.Length > 0);
			if (!fits)
			{
				break;
			}
		}
		finalText = result.ToString();
		return fits;
	}
}
