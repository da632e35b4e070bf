using System.Security.Cryptography;
using System.Text;

namespace zenmetor.Telbeto
{
	/// <summary>
	/// Helpers shared by the requests.
	/// </summary>
	public static class Common
	{
		/// <summary>
		/// Lowercase hex MD5 of the UTF-8 text, as passwords are sent; null stays null.
		/// </summary>
		public static string EncodeMD5(string text)
		{
			if (text == null)
			{
				return null;
			}
			byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
			StringBuilder hex = new StringBuilder(hash.Length * 2);
			for (int i = 0; i < hash.Length; i++)
			{
				hex.Append(hash[i].ToString("x2"));
			}
			return hex.ToString();
		}
	}
}
