/*
 * Maps a fame count to a rank, then to a color or an icon name; GetColor and GetIconName both call
 * GetRank first, and rankColors is indexed by the enum's integer value.
 */
using UnityEngine;


public class Rank
{
	public enum e_Ranks
	{
		Bronze 	= 0,
		Silver	= 1,
		Gold	= 2,
		Platinum= 3,
		Diamond	= 4,
		None	= 5
	}
	
	/// <summary>
	/// Order must match e_Ranks values 0 to 5; each channel is divided by 255 to give Unity's 0 to
	/// 1 range.
	/// </summary>
	static readonly Color[] rankColors = 
	{	new Color(219.0f / 255.0f, 188.0f / 255.0f, 83.0f / 255.0f), // bronze
		new Color (43.0f / 255.0f,  179.0f / 255.0f, 65.0f / 255.0f),  // silver 
		new Color(68.0f / 255.0f, 140.0f / 255.0f, 198.0f / 255.0f), // gold  
		new Color(161.0f / 255.0f, 58.0f / 255.0f, 82.0f / 255.0f), //platinum 
		new Color(76.0f / 255.0f, 81.0f / 255.0f, 86.0f / 255.0f), // diamond  
		new Color(187.0f / 255.0f, 159.0f / 255.0f, 239.0f / 255.0f)  // none 
	};
	
	
	public static Color GetColor(uint fameCount)
	{
		
		e_Ranks rank = GetRank(fameCount);
		Color outColor =  rankColors[(int)rank];
		return outColor;
	}
	
	public static string GetIconName(uint fameCount)
	{
		e_Ranks rank = GetRank(fameCount);
		string outName = string.Empty;
		
		switch (rank)
		{
		case e_Ranks.Bronze:
			{
				outName = "RecordBronze";
				break;
			}
		case e_Ranks.Silver:
			{
				outName = "RecordSilver";
				break;
			}
		case e_Ranks.Gold:
			{
				outName = "RecordGold";
				break;
			}
		case e_Ranks.Platinum:
			{
				outName = "RecordPlatinum";
				break;
			}
		case e_Ranks.Diamond:
			{
				outName = "RecordDiamond";
				break;
			}
		// Any rank without a case, such as None, yields an empty string.
		default:
			break;
		}
		return outName;
	}
	
	public static e_Ranks GetRank(uint fameCount)
	{
		
		e_Ranks outRank = e_Ranks.None;
		
		// Lower fame yields a higher enum value: 450 fails the first two tests and passes
		// fameCount < 600, giving Gold; every value of 800 or more gives Bronze.
		if (fameCount < 200)
		{
			outRank = e_Ranks.Diamond;
		} 
		else if (fameCount < 400)
		{
			outRank = e_Ranks.Platinum;
		}
		else if (fameCount < 600)
		{
			outRank = e_Ranks.Gold;
		}
		else if (fameCount < 800)
		{
			outRank = e_Ranks.Silver;
		}
		else if (fameCount >= 800)
		{
			outRank = e_Ranks.Bronze;
		}
		return outRank;
	}
}
